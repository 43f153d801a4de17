/*
 * Declares void insert, change and removal of TabelaPrecoItem, each taking a sequence; no
 * single-item or read operation is declared.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface ITabelaPrecoItemService
    {
        void Incluir(IEnumerable<TabelaPrecoItem> itens);

        void Alterar(IEnumerable<TabelaPrecoItem> itens);

        void Excluir(IEnumerable<TabelaPrecoItem> itens);
    }
}
