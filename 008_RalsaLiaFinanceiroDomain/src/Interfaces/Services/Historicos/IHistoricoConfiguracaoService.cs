/*
 * Read-only service that lists HistoricoConfiguracao entries, either for one company or across all
 * companies.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Historicos;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Historicos
{
    public interface IHistoricoConfiguracaoService : IDisposable
    {
        IEnumerable<HistoricoConfiguracao> ObterTodosPorEmpresaId(int empresaId);
        IEnumerable<HistoricoConfiguracao> ObterTodos();
    }
}
