/*
 * Read-only lookup for TabelaPreco: fetch one by int id or enumerate all, with no write members.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface ITabelaPrecoFinanceiroService
    {
        TabelaPreco ObterPorId(int tabelaPrecoId);
        IEnumerable<TabelaPreco> ObterTodos();
    }
}
