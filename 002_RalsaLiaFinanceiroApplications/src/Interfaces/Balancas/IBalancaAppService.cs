/*
 * Declares reads of BalancaModel, either one by id or all, on a service callers can dispose.
 */
using RalsaLia.Financeiro.Applications.Models.Balancas;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Interfaces.Balancas
{
    public interface IBalancaAppService : IDisposable
    {
        BalancaModel ObterPorId(int balancaId);
        IEnumerable<BalancaModel> ObterTodos();
    }
}
