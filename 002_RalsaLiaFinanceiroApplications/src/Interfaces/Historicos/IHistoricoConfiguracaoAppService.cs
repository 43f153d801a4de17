/*
 * Declares reads of HistoricoConfiguracaoModel, either limited to one empresaId or across all of
 * them.
 */
using RalsaLia.Financeiro.Applications.Models.Historicos;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Interfaces.Historicos
{
    public interface IHistoricoConfiguracaoAppService : IDisposable
    {
        IEnumerable<HistoricoConfiguracaoModel> ObterTodosPorEmpresaId(int empresaId);
        
        IEnumerable<HistoricoConfiguracaoModel> ObterTodos();
    }
}
