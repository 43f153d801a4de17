/*
 * Records NFC-e outgoing invoices and the money movements they generate. Incluir first saves the
 * base outgoing invoice through NotaFiscalSaidaService. The object it returns, and so its
 * NotaFiscalSaidaId, is used by the later steps. Those steps save the NFC-e record, close and link
 * each attached customer order, book each cash payment as a receipt, and book each deferred
 * payment through IRecebimentoService. Excluir and Cancelar are handed whole to
 * NotaFiscalSaidaService, which deals with card movements and refund payables. The lookups can
 * optionally attach the NFC-e history list.
 */
using System;
using System.Linq;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;

namespace RalsaLia.Financeiro.Domain.Services.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaNfceService : INotaFiscalSaidaNfceService
    {
        #region campos
        private readonly INotaFiscalSaidaNfceRepository _notaFiscalSaidaNfceRepository;
        private readonly INotaFiscalSaidaService _notaFiscalSaidaService;
        private readonly IPedidoClienteNotaFiscalRepository _pedidoClienteNotaFiscalRepository;
        private readonly IPedidoClienteRepository _pedidoClienteRepository;
        private readonly IRecebimentoService _recebimentoService;
        private readonly IContaReceberService _contaReceberService;
        private readonly INotaFiscalSaidaNfceHistoricoService _notaFiscalSaidaNfceHistoricoService;
        #endregion

        #region construtores
        public NotaFiscalSaidaNfceService(INotaFiscalSaidaService notaFiscalSaidaService,
            IPedidoClienteNotaFiscalRepository pedidoClienteNotaFiscalRepository,
            IPedidoClienteRepository pedidoClienteRepository,
            INotaFiscalSaidaPagamentoAVistaRepository notaFiscalSaidaPagamentoAVistaRepository,
            IRecebimentoService recebimentoService,
            IContaReceberService contaReceberService,
            INotaFiscalSaidaNfceRepository notaFiscalSaidaNfceRepository,
            INotaFiscalSaidaNfceHistoricoService notaFiscalSaidaNfceHistoricoService)
        {
            _notaFiscalSaidaService = notaFiscalSaidaService;
            _pedidoClienteNotaFiscalRepository = pedidoClienteNotaFiscalRepository;
            _pedidoClienteRepository = pedidoClienteRepository;
            _recebimentoService = recebimentoService;
            _contaReceberService = contaReceberService;
            _notaFiscalSaidaNfceRepository = notaFiscalSaidaNfceRepository;
            _notaFiscalSaidaNfceHistoricoService = notaFiscalSaidaNfceHistoricoService;
        }
        #endregion

        #region metodos

        public NotaFiscalSaidaNfce Incluir(NotaFiscalSaidaNfce notaFiscalSaidaNfce)
        {
            // incluir NF
            notaFiscalSaidaNfce.NotaFiscalSaida = _notaFiscalSaidaService.Incluir(notaFiscalSaidaNfce.NotaFiscalSaida);
            _notaFiscalSaidaNfceRepository.Incluir(notaFiscalSaidaNfce);
            
            // verificar se existe pedido, fechar e incluir pedido+nf no banco
            if (notaFiscalSaidaNfce.NotaFiscalSaida.PedidosNotaFiscal.Count > 0)
            {
                foreach (var pedidoClienteNotaFiscal in notaFiscalSaidaNfce.NotaFiscalSaida.PedidosNotaFiscal)
                {
                    // Each order link receives the invoice id and its order is closed one at a
                    // time. The links are then inserted together after the loop, so every link
                    // already carries the id when saved.
                    pedidoClienteNotaFiscal.NotaFiscalSaidaId = notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId;
                    _pedidoClienteRepository.FecharPedido(pedidoClienteNotaFiscal.PedidoId, pedidoClienteNotaFiscal.EmpresaId);
                }
                _pedidoClienteNotaFiscalRepository.Incluir(notaFiscalSaidaNfce.NotaFiscalSaida.PedidosNotaFiscal);
            }

            // verificar se existe pagamento a vista e incluir recebimento
            if (notaFiscalSaidaNfce.PagamentosAVista.Count > 0)
            {
                // Cash payments are numbered from 1 in list order. With invoice id 120 and two
                // payments, the ids become 1 and 2 and the document numbers "120-1" and "120-2".
                // NotaFiscalSaidaService later uses this per-invoice sequence to find the card
                // movements to delete or cancel.
                int i = 0;
                foreach (var pagamentoAVista in notaFiscalSaidaNfce.PagamentosAVista)
                {
                    i = i + 1;
                    pagamentoAVista.NotaFiscalSaidaPagamentoAVistaId = i;
                    pagamentoAVista.NumeroDocumento = string.Format("{0}-{1}", notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId, i);
                    pagamentoAVista.NotaFiscalSaidaId = notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId;
                    _recebimentoService.IncluirRecebimentoAVista(pagamentoAVista);
                }
            }

            // verificar se o pagamento é a prazo gerar conta a receber
            if (notaFiscalSaidaNfce.PagamentosAPrazo.Count > 0)
            {
                int i = 0;
                foreach (var pagamentoAPrazo in notaFiscalSaidaNfce.PagamentosAPrazo)
                {
                    // Deferred payments use the invoice Numero, not its id, for the document:
                    // invoice number 4512 with three instalments gives "4512-1" to "4512-3". The
                    // origin NFSAIDA|company|invoice id has the same format as the refund
                    // payable's origin in NotaFiscalSaidaService.CancelarNotaFiscalSaida.
                    i = i + 1;
                    pagamentoAPrazo.Documento = string.Format("{0}-{1}", notaFiscalSaidaNfce.NotaFiscalSaida.Numero, i);
                    pagamentoAPrazo.Origem = string.Format("NFSAIDA|{0}|{1}", pagamentoAPrazo.EmpresaId, notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId);
                    _recebimentoService.IncluirRecebimentoAPrazo(pagamentoAPrazo);
                }
            }

            // Returns the same object that was passed in, now holding the stored base invoice and
            // the numbered payments.
            return notaFiscalSaidaNfce;
        }

        public void Excluir(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaService.Excluir(notaFiscalSaidaId);
        }

        /// <summary>
        /// Cancelling the NFC-e means cancelling its base invoice; the motive defaults to an empty
        /// string.
        /// </summary>
        public void Cancelar(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "")
        {
            _notaFiscalSaidaService.CancelarNotaFiscalSaida(notaFiscalSaidaId, dataCancelamento,motivoCancelamento);
        }

        public NotaFiscalSaidaNfce ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId, bool incluirHistoricoNoRetorno = false)
        {
            var notaFiscalSaidaNfce = _notaFiscalSaidaNfceRepository.ObterPorNotaFiscalSaidaId(notaFiscalSaidaId);

            if (incluirHistoricoNoRetorno)
            {
                // The history is fetched with the id given as argument and turned into a list with
                // ToList before it is assigned.
                var lstHistorico = _notaFiscalSaidaNfceHistoricoService.ObterPorNotaFiscalSaidaId(notaFiscalSaidaId).ToList();
                
                notaFiscalSaidaNfce.Historico = lstHistorico;
            }

            return notaFiscalSaidaNfce;
        }

        /// <summary>
        /// Looks the record up by sale id and point-of-sale id. The history is attached only when a
        /// record was found, using the id of that record's base invoice.
        /// </summary>
        public NotaFiscalSaidaNfce ObterPorVendaIdEPdvId(long vendaId, int pdvId, bool incluirHistoricoNoRetorno = false)
        {
            var notaFiscalSaidaNfce = _notaFiscalSaidaNfceRepository.ObterPorVendaIdEPdvId(vendaId, pdvId);

            if (incluirHistoricoNoRetorno && notaFiscalSaidaNfce != null)
            {
                var lstHistorico = _notaFiscalSaidaNfceHistoricoService.ObterPorNotaFiscalSaidaId(notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId).ToList();

                notaFiscalSaidaNfce.Historico = lstHistorico;
            }

            return notaFiscalSaidaNfce;
        }

        public System.Collections.Generic.IEnumerable<NotaFiscalSaidaNfce> ObterTodas()
        {
            return _notaFiscalSaidaNfceRepository.ObterTodas();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes each of the seven stored dependencies in turn.
        /// </summary>
        public void Dispose()
        {
            _notaFiscalSaidaNfceRepository.Dispose();
            _notaFiscalSaidaService.Dispose();
            _pedidoClienteNotaFiscalRepository.Dispose();
            _pedidoClienteRepository.Dispose();
            _contaReceberService.Dispose();
            _recebimentoService.Dispose();
            _notaFiscalSaidaNfceHistoricoService.Dispose();
        }
        #endregion
    }
}
