/*
 * Reads invoice manager states. ObterTodosPorEmpresaIdETipo returns a single record for a company
 * and mode, while ObterTodos returns every record.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais
{
    public interface IStatusGerenciadorNotaFiscalRepository : IDisposable
    {
        StatusGerenciadorNotaFiscal ObterTodosPorEmpresaIdETipo(int empresaId, StatusGerenciadorNotaFiscalTipo tipo);
        IEnumerable<StatusGerenciadorNotaFiscal> ObterTodos();
    }
}
