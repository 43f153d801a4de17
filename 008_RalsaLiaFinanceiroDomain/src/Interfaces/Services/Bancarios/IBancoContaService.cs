/*
 * Read-only service for BancoConta, where a single account is found by a string id together with
 * the company id.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Bancarios
{
    public interface IBancoContaService : IDisposable
    {
        BancoConta ObterPorId(string bancoContaId, int empresaId);
        IEnumerable<BancoConta> ObterTodos();
    }
}
