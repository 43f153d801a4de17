/*
 * Reads company bank accounts; fetching a single account needs both its string id and the
 * EmpresaId.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios
{
    public interface IBancoContaRepository : IDisposable
    {
        BancoConta ObterPorId(string bancoContaId, int empresaId);
        IEnumerable<BancoConta> ObterTodos();
    }
}
