/*
 * Read-only access to scales: fetch one by id or list them all. Implementations are disposable.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Balancas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Balancas
{
    public interface IBalancaRepository : IDisposable
    {
        Balanca ObterPorId(int balancaId);
        IEnumerable<Balanca> ObterTodos();
    }
}
