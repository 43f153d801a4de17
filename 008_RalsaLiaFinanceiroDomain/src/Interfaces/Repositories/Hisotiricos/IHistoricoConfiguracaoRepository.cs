/*
 * Reads history configuration entries, either all of them or only those of one company.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Historicos;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Hisotiricos
{
    public interface IHistoricoConfiguracaoRepository : IDisposable
    {
        IEnumerable<HistoricoConfiguracao> ObterTodosPorEmpresaId(int empresaId);
        IEnumerable<HistoricoConfiguracao> ObterTodos();
    }
}
