/*
 * An application-layer facade for outgoing invoices that passes every call to the injected domain
 * service. On the way in and out it converts between models and domain entities with AutoMapper's
 * static Mapper. Incluir maps the model to an entity, hands it to the service and maps back
 * whatever the service returns. Status changes, cancellation and deletion pass only ids and plain
 * values and return nothing. The static Mapper must already be configured with these model and
 * entity maps before any call, and Dispose passes disposal on to the domain service.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaAppService : INotaFiscalSaidaAppService
    {
        /// <summary>
        /// The domain service does all the work; this reference is the only state the class holds.
        /// </summary>
        private readonly INotaFiscalSaidaService _notaFiscalSaidaService;

        public NotaFiscalSaidaAppService(INotaFiscalSaidaService notaFiscalSaidaService)
        {
            _notaFiscalSaidaService = notaFiscalSaidaService;
        }

        /// <summary>
        /// The result is mapped from the entity the service returns, not from the input model, so
        /// any values the service sets when storing reach the caller.
        /// </summary>
        public NotaFiscalSaidaModel Incluir(NotaFiscalSaidaModel notaFiscalSaidaModel)
        {
            var entidade = Mapper.Map<NotaFiscalSaidaModel, NotaFiscalSaida>(notaFiscalSaidaModel);
            var retorno = _notaFiscalSaidaService.Incluir(entidade);
            return Mapper.Map<NotaFiscalSaida, NotaFiscalSaidaModel>(retorno);
        }

        public void Excluir(int notaFiscalSaidaModelId)
        {
            _notaFiscalSaidaService.Excluir(notaFiscalSaidaModelId);
        }

        /// <summary>
        /// Callers may omit the reason; the id, date and reason are forwarded unchanged, and any
        /// validation of them is left to the domain service.
        /// </summary>
        public void CancelarNotaFiscalSaida(int notaFiscalSaidaModelId, DateTime dataCancelamento, string motivoCancelamento = "")
        {
            _notaFiscalSaidaService.CancelarNotaFiscalSaida(notaFiscalSaidaModelId, dataCancelamento, motivoCancelamento);
        }

        public void DefinirSituacaoComoNormal(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaService.DefinirSituacaoComoNormal(notaFiscalSaidaId);
        }

        public void DefinirSituacaoComoCancelada(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaService.DefinirSituacaoComoCancelada(notaFiscalSaidaId);
        }

        public void DefinirSituacaoComoAguardando(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaService.DefinirSituacaoComoAguardando(notaFiscalSaidaId);
        }

        public NotaFiscalSaidaModel ObterPorId(int notaFiscalSaidaModelId)
        {
            // Whatever the service returns for the id is mapped directly, so the result when no
            // invoice matches depends on the service and the mapping configuration.
            return Mapper.Map<NotaFiscalSaida, NotaFiscalSaidaModel>(_notaFiscalSaidaService.ObterPorId(notaFiscalSaidaModelId));
        }

        public IEnumerable<NotaFiscalSaidaModel> ObterTodas()
        {
            return  Mapper.Map<IEnumerable<NotaFiscalSaida>, IEnumerable<NotaFiscalSaidaModel>>(_notaFiscalSaidaService.ObterTodas());
        }

        /// <summary>
        /// The four species queries differ only in which service filter they call; each maps the
        /// whole sequence in one Mapper call.
        /// </summary>
        public IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieCFE()
        {
            return Mapper.Map<IEnumerable<NotaFiscalSaida>, IEnumerable<NotaFiscalSaidaModel>>(_notaFiscalSaidaService.ObterTodasPorEspecieCFE());
        }

        public IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieNF()
        {
            return Mapper.Map<IEnumerable<NotaFiscalSaida>, IEnumerable<NotaFiscalSaidaModel>>(_notaFiscalSaidaService.ObterTodasPorEspecieNF());
        }

        public IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieNFCE()
        {
            return Mapper.Map<IEnumerable<NotaFiscalSaida>, IEnumerable<NotaFiscalSaidaModel>>(_notaFiscalSaidaService.ObterTodasPorEspecieNFCE());
        }

        public IEnumerable<NotaFiscalSaidaModel> ObterTodasPorEspecieNFE()
        {
            return Mapper.Map<IEnumerable<NotaFiscalSaida>, IEnumerable<NotaFiscalSaidaModel>>(_notaFiscalSaidaService.ObterTodasPorEspecieNFE());
        }

        public void Dispose()
        {
            _notaFiscalSaidaService.Dispose();
        }
    }
}
