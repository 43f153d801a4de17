/*
 * Read-only access to individual price table items, fetched by integer id or all at once.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.TabelasPreco;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    public interface ITabelaPrecoItemFinanceiroRepository
    {
        TabelaPrecoItem ObterPorId(int tabelaPrecoItemId);
        IEnumerable<TabelaPrecoItem> ObterTodos();
    }
}
