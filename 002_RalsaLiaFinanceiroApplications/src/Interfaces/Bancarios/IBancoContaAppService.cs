/*
 * Declares reads of BancoContaModel, either one found by a string account id together with an
 * empresaId, or all.
 */
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Interfaces.Bancarios
{
    public interface IBancoContaAppService : IDisposable
    {
        BancoContaModel ObterPorId(string bancoContaId, int empresaId);
        IEnumerable<BancoContaModel> ObterTodos();
    }
}
