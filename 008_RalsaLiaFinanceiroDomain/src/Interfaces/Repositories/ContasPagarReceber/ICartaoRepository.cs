/*
 * Reads cards. Fetching a single card needs both its id and EmpresaId, while ObterTodos takes no
 * filter.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber
{
    public interface ICartaoRepository : IDisposable
    {
        Cartao ObterPorId(int cartaoId, int empresaId);
        IEnumerable<Cartao> ObterTodos();
    }
}
