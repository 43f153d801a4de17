/*
 * Read-only service for StatusGerenciadorNotaFiscal records.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais
{
    public interface IStatusGerenciadorNotaFiscalService : IDisposable
    {
        /// <summary>
        /// Returns a single StatusGerenciadorNotaFiscal for the given company and tipo, not a
        /// sequence.
        /// </summary>
        StatusGerenciadorNotaFiscal ObterTodosPorEmpresaIdETipo(int empresaId, StatusGerenciadorNotaFiscalTipo tipo);
        IEnumerable<StatusGerenciadorNotaFiscal> ObterTodos();
    }
}
