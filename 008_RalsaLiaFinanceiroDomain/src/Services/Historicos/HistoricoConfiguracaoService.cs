/*
 * Domain service for history configuration records. It forwards both listings, all records or
 * those of one company, to the injected repository, and disposes that repository with the service.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Historicos;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Hisotiricos;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Historicos;

namespace RalsaLia.Financeiro.Domain.Services.Historicos
{
    public class HistoricoConfiguracaoService : IHistoricoConfiguracaoService
    {
        private IHistoricoConfiguracaoRepository _historicoConfiguracaoRepository;

        public HistoricoConfiguracaoService(IHistoricoConfiguracaoRepository historicoConfiguracaoRepository)
        {
            _historicoConfiguracaoRepository = historicoConfiguracaoRepository;
        }

        public IEnumerable<HistoricoConfiguracao> ObterTodos()
        {
            return _historicoConfiguracaoRepository.ObterTodos();
        }

        /// <summary>
        /// NotaFiscalSaidaService.CancelarNotaFiscalSaida reads the first record of this
        /// per-company list, through the repository directly, to pick the history id for refund
        /// detail lines.
        /// </summary>
        public IEnumerable<HistoricoConfiguracao> ObterTodosPorEmpresaId(int empresaId)
        {
            return _historicoConfiguracaoRepository.ObterTodosPorEmpresaId(empresaId);
        }

        public void Dispose()
        {
            _historicoConfiguracaoRepository.Dispose();
        }
    }
}
