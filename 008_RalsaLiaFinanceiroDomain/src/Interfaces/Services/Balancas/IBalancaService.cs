/*
 * Read-only service that returns one Balanca by id, or all of them.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Balancas;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Balancas
{
    public interface IBalancaService : IDisposable
    {
        Balanca ObterPorId(int balancaId);
        IEnumerable<Balanca> ObterTodos();
    }
}
