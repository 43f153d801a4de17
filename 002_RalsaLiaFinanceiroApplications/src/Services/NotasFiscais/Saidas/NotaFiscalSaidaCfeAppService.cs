/*
 * An application-layer wrapper for the CF-e records of outgoing invoices. It converts between
 * models and domain entities with AutoMapper's static Mapper and passes every operation to the
 * injected service. Cancellation takes a whole model, which is mapped to an entity before the
 * service sees it, while deletion and lookups use ids. A record can be looked up by invoice id or
 * by the vendaId and pdvId pair.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaCfeAppService : INotaFiscalSaidaCfeAppService
    {
        private readonly INotaFiscalSaidaCfeService _notaFiscalSaidaCfeService;

        public NotaFiscalSaidaCfeAppService(INotaFiscalSaidaCfeService notaFiscalSaidaCfeService)
        {
            _notaFiscalSaidaCfeService = notaFiscalSaidaCfeService;
        }

        public NotaFiscalSaidaCfeModel Incluir(NotaFiscalSaidaCfeModel notaFiscalSaidaCfe)
        {
            var entidade = Mapper.Map<NotaFiscalSaidaCfeModel, NotaFiscalSaidaCfe>(notaFiscalSaidaCfe);
            var retorno = _notaFiscalSaidaCfeService.Incluir(entidade);
            // The caller gets the mapped copy of the entity the service returned, which can carry
            // values the service filled in.
            return Mapper.Map <NotaFiscalSaidaCfe, NotaFiscalSaidaCfeModel>(retorno);
        }

        public void CancelarNotaFiscalSaidaCfe(NotaFiscalSaidaCfeModel notaFiscalSaidaCfe)
        {
            // The full model is converted to an entity so the service receives every field, not
            // just an id.
            _notaFiscalSaidaCfeService.CancelarNotaFiscalSaidaCfe(Mapper.Map<NotaFiscalSaidaCfeModel, NotaFiscalSaidaCfe>(notaFiscalSaidaCfe));
        }

        public void Excluir(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaCfeService.Excluir(notaFiscalSaidaId);
        }

        public NotaFiscalSaidaCfeModel ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId)
        {
            return Mapper.Map<NotaFiscalSaidaCfe, NotaFiscalSaidaCfeModel>(_notaFiscalSaidaCfeService.ObterPorNotaFiscalSaidaId(notaFiscalSaidaId));
        }

        /// <summary>
        /// vendaId is a long while pdvId is an int, and both are forwarded unchanged to the
        /// service.
        /// </summary>
        public NotaFiscalSaidaCfeModel ObterPorVendaIdEPdvId(long vendaId, int pdvId)
        {
            return Mapper.Map<NotaFiscalSaidaCfe, NotaFiscalSaidaCfeModel>(_notaFiscalSaidaCfeService.ObterPorVendaIdEPdvId(vendaId, pdvId));
        }

        public IEnumerable<NotaFiscalSaidaCfeModel> ObterTodos()
        {
            return Mapper.Map<IEnumerable<NotaFiscalSaidaCfe>, IEnumerable<NotaFiscalSaidaCfeModel>>(_notaFiscalSaidaCfeService.ObterTodos());
        }

        /// <summary>
        /// Disposal is passed on to the domain service, so this instance must not be used
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            _notaFiscalSaidaCfeService.Dispose();
        }
    }
}
