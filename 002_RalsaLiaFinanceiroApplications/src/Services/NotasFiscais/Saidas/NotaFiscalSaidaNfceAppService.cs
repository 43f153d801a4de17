/*
 * Facade for NotaFiscalSaidaNfce over INotaFiscalSaidaNfceService. Incluir maps the model to the
 * domain type, lets the service handle it and maps the returned entity back. Excluir and Cancelar
 * pass ids and cancellation data straight through. Lookups by notaFiscalSaidaId, or by the vendaId
 * and pdvId pair, map domain results to models with AutoMapper's static Mapper.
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
    public class NotaFiscalSaidaNfceAppService : INotaFiscalSaidaNfceAppService
    {
        private readonly INotaFiscalSaidaNfceService _notaFiscalSaidaNfceService;

        public NotaFiscalSaidaNfceAppService(INotaFiscalSaidaNfceService notaFiscalSaidaNfceService)
        {
            _notaFiscalSaidaNfceService = notaFiscalSaidaNfceService;
        }

        public NotaFiscalSaidaNfceModel Incluir(NotaFiscalSaidaNfceModel notaFiscalSaidaNfce)
        {
            var notaFiscalSaidaNfceDomain = Mapper.Map<NotaFiscalSaidaNfceModel, NotaFiscalSaidaNfce>(notaFiscalSaidaNfce);
            
            // The caller gets a new model built from the service's result; the notaFiscalSaidaNfce
            // argument is not updated.
            return Mapper.Map<NotaFiscalSaidaNfce, NotaFiscalSaidaNfceModel>(_notaFiscalSaidaNfceService.Incluir(notaFiscalSaidaNfceDomain));
        }

        public void Excluir(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaNfceService.Excluir(notaFiscalSaidaId);
        }

        /// <summary>
        /// motivoCancelamento defaults to an empty string, so callers can omit it. dataCancelamento
        /// is supplied by the caller rather than taken from the clock here.
        /// </summary>
        public void Cancelar(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "")
        {
            _notaFiscalSaidaNfceService.Cancelar(notaFiscalSaidaId, dataCancelamento, motivoCancelamento);
        }

        /// <summary>
        /// incluirHistoricoNoRetorno is false by default and is forwarded unchanged to the service,
        /// which decides what it adds to the result.
        /// </summary>
        public NotaFiscalSaidaNfceModel ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId, bool incluirHistoricoNoRetorno = false)
        {
            return Mapper.Map<NotaFiscalSaidaNfce, NotaFiscalSaidaNfceModel>(_notaFiscalSaidaNfceService.ObterPorNotaFiscalSaidaId(notaFiscalSaidaId, incluirHistoricoNoRetorno));
        }

        /// <summary>
        /// vendaId is a long while pdvId is an int; together they form the lookup key passed to the
        /// service.
        /// </summary>
        public NotaFiscalSaidaNfceModel ObterPorVendaIdEPdvId(long vendaId, int pdvId, bool incluirHistoricoNoRetorno = false)
        {
            return Mapper.Map<NotaFiscalSaidaNfce, NotaFiscalSaidaNfceModel>(_notaFiscalSaidaNfceService.ObterPorVendaIdEPdvId(vendaId, pdvId,incluirHistoricoNoRetorno));
        }


        public IEnumerable<NotaFiscalSaidaNfceModel> ObterTodas()
        {
            return Mapper.Map<IEnumerable<NotaFiscalSaidaNfce>, IEnumerable<NotaFiscalSaidaNfceModel>>(_notaFiscalSaidaNfceService.ObterTodas());
        }
        public void Dispose()
        {
            _notaFiscalSaidaNfceService.Dispose();
        }
    }
}
