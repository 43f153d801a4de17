/*
 * Read-only lookup for TabelaPrecoItem: one item by int id or the full sequence, with no write
 * members.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface ITabelaPrecoItemFinanceiroService
    {
        TabelaPrecoItem ObterPorId(int tabelaPrecoItemId);
        IEnumerable<TabelaPrecoItem> ObterTodos();
    }
}
