/*
 * Declares lookups of StatusGerenciadorNotaFiscalModel by empresa and tipo, plus a full listing.
 */
using RalsaLia.Financeiro.Applications.Models.NotasFiscais;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais
{
    public interface IStatusGerenciadorNotaFiscalAppService : IDisposable
    {
        /// <summary>
        /// Despite the ObterTodos prefix, this returns a single StatusGerenciadorNotaFiscalModel
        /// rather than a collection.
        /// </summary>
        StatusGerenciadorNotaFiscalModel ObterTodosPorEmpresaIdETipo(int empresaId, StatusGerenciadorNotaFiscalTipoModel tipo);
        IEnumerable<StatusGerenciadorNotaFiscalModel> ObterTodos();
    }
}
