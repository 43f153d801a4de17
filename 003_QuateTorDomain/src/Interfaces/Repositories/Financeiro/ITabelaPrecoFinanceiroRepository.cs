/*
 * Read-only access to price tables for the financial side, by integer id or as a full list.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.TabelasPreco;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    public interface ITabelaPrecoFinanceiroRepository
    {
        TabelaPreco ObterPorId(int tabelaPrecoId);
        IEnumerable<TabelaPreco> ObterTodos();
    }
}
