/*
 * Lists HistoricoConfiguracao entries from IHistoricoConfiguracaoService, either all of them or
 * those for one empresaId. Each sequence is mapped to HistoricoConfiguracaoModel with AutoMapper's
 * static Mapper. No filtering happens here; ObterTodosPorEmpresaId relies on the service to apply
 * empresaId.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Interfaces.Historicos;
using RalsaLia.Financeiro.Applications.Models.Historicos;
using RalsaLia.Financeiro.Domain.Domain.Historicos;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Historicos;
using AutoMapper;

namespace RalsaLia.Financeiro.Applications.Services.Historicos
{
    public class HistoricoConfiguracaoAppService : IHistoricoConfiguracaoAppService, IDisposable
    {
        private readonly IHistoricoConfiguracaoService _historicoConfiguracaoService;

        public HistoricoConfiguracaoAppService(IHistoricoConfiguracaoService historicoConfiguracaoService)
        {
            _historicoConfiguracaoService = historicoConfiguracaoService;
        }

        public IEnumerable<HistoricoConfiguracaoModel> ObterTodos()
        {
            return Mapper.Map<IEnumerable<HistoricoConfiguracao>, IEnumerable<HistoricoConfiguracaoModel>>(_historicoConfiguracaoService.ObterTodos());
        }

        public IEnumerable<HistoricoConfiguracaoModel> ObterTodosPorEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<HistoricoConfiguracao>, IEnumerable<HistoricoConfiguracaoModel>>(_historicoConfiguracaoService.ObterTodosPorEmpresaId(empresaId));
        }

        /// <summary>
        /// Disposing this facade disposes the injected service, so that service must not be reused
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            _historicoConfiguracaoService.Dispose();
        }
    }
}
