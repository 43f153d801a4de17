using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Services.NotasFiscais.Saidas
{
    /// <summary>
    /// Records and cancels electronic tax receipts, and drives the order status changes and
    /// receivables that follow from them.
    /// </summary>
    public class NotaFiscalSaidaCfeService : INotaFiscalSaidaCfeService
    {
        private readonly INotaFiscalSaidaCfeRepository _notaFiscalSaidaCfeRepository;
        private readonly INotaFiscalSaidaService _notaFiscalSaidaService;
        private readonly IPedidoClienteNotaFiscalRepository _pedidoClienteNotaFiscalRepository;
        private readonly IPedidoClienteService _pedidoClienteService;
        private readonly INotaFiscalSaidaPagamentoAVistaRepository _notaFiscalSaidaPagamentoAVistaRepository;
        private readonly IChequeRecebidoRepository _chequeRecebidoRepository;
        private readonly IRecebimentoService _recebimentoService;
        private readonly IContaReceberService _contaReceberService;
        private readonly IPagamentoService _pagamentoService;
        private readonly ICartaoMovimentoRepository _cartaoMovimentoRepository;

        #region Construtor

        public NotaFiscalSaidaCfeService(INotaFiscalSaidaCfeRepository notaFiscalSaidaCfeRepository, INotaFiscalSaidaService notaFiscalSaidaService,
            IPedidoClienteNotaFiscalRepository pedidoClienteNotaFiscalRepository, IPedidoClienteService pedidoClienteService,
            INotaFiscalSaidaPagamentoAVistaRepository notaFiscalSaidaPagamentoAVistaRepository, IChequeRecebidoRepository chequeRecebidoRepository,
            IRecebimentoService recebimentoService, IContaReceberService contaReceberService, IPagamentoService pagamentoService, ICartaoMovimentoRepository cartaoMovimentoRepository)
        {
            _notaFiscalSaidaCfeRepository = notaFiscalSaidaCfeRepository;
            _notaFiscalSaidaService = notaFiscalSaidaService;
            _pedidoClienteNotaFiscalRepository = pedidoClienteNotaFiscalRepository;
            _pedidoClienteService = pedidoClienteService;
            _notaFiscalSaidaPagamentoAVistaRepository = notaFiscalSaidaPagamentoAVistaRepository;
            _chequeRecebidoRepository = chequeRecebidoRepository;
            _recebimentoService = recebimentoService;
            _contaReceberService = contaReceberService;
            _pagamentoService = pagamentoService;
            _cartaoMovimentoRepository = cartaoMovimentoRepository;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// The order matters. The base receipt is saved first, so its NotaFiscalSaidaId exists
        /// before the order links, cash receipts and instalments copy it.
        /// </summary>
        public NotaFiscalSaidaCfe Incluir(NotaFiscalSaidaCfe notaFiscalSaidaCfe)
        {
            notaFiscalSaidaCfe.NotaFiscalSaida = _notaFiscalSaidaService.Incluir(notaFiscalSaidaCfe.NotaFiscalSaida);

            _notaFiscalSaidaCfeRepository.Incluir(notaFiscalSaidaCfe);

            // Every linked order is stamped with the receipt id and closed before the links are
            // stored in one batch.
            if (notaFiscalSaidaCfe.NotaFiscalSaida.PedidosNotaFiscal.Count > 0)
            {
                foreach (var pedido in notaFiscalSaidaCfe.NotaFiscalSaida.PedidosNotaFiscal)
                {
                    pedido.NotaFiscalSaidaId = notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId;
                    _pedidoClienteService.AlterarParaStatusFechado(pedido.PedidoId, pedido.EmpresaId);
                }

                _pedidoClienteNotaFiscalRepository.Incluir(notaFiscalSaidaCfe.NotaFiscalSaida.PedidosNotaFiscal);
            }

            // Cash payments are numbered from 1 in list order. The number becomes both the payment
            // id and the default document number.
            if (notaFiscalSaidaCfe.PagamentosAVista.Count > 0)
            {
                var pagamentos = 0;
                foreach (var pagamentoAVista in notaFiscalSaidaCfe.PagamentosAVista)
                {
                    pagamentos++;
                    pagamentoAVista.NotaFiscalSaidaPagamentoAVistaId = pagamentos;
                    // An empty or "0" document number is replaced with receiptId-sequence. For
                    // example, receipt 57 with its second payment gives "57-2".
                    pagamentoAVista.NumeroDocumento = string.IsNullOrEmpty(pagamentoAVista.NumeroDocumento) || pagamentoAVista.NumeroDocumento.Equals("0") ?
                                                      string.Format("{0}-{1}", notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId, pagamentos) :
                                                      pagamentoAVista.NumeroDocumento;

                    pagamentoAVista.NotaFiscalSaidaId = notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId;
                    _recebimentoService.IncluirRecebimentoAVista(pagamentoAVista);
                }
            }

            // Instalments use the receipt number, not the id, giving for example "1234-1". Origem
            // ties each instalment back to the receipt, so company 3 and receipt 57 give
            // "NFSAIDA|3|57".
            if (notaFiscalSaidaCfe.PagamentosAPrazo.Count > 0)
            {
                var pagamentos = 0;
                foreach (var pagamentoAPrazo in notaFiscalSaidaCfe.PagamentosAPrazo)
                {
                    pagamentos++;
                    pagamentoAPrazo.Documento = string.Format("{0}-{1}", notaFiscalSaidaCfe.NumeroCfe, pagamentos);
                    pagamentoAPrazo.Origem = string.Format("NFSAIDA|{0}|{1}", pagamentoAPrazo.EmpresaId, notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId);

                    _recebimentoService.IncluirRecebimentoAPrazo(pagamentoAPrazo);
                }
            }

            return notaFiscalSaidaCfe;
        }

        /// <summary>
        /// Cancels the base receipt with the cancellation timestamp and reason, then the receipt
        /// record, then its receivables, and finally restores the linked orders.
        /// </summary>
        public void CancelarNotaFiscalSaidaCfe(NotaFiscalSaidaCfe notaFiscalSaidaCfe)
        {
            _notaFiscalSaidaService.CancelarNotaFiscalSaida(notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId, notaFiscalSaidaCfe.DataHoraRecebimentoCancelamentoSefaz, notaFiscalSaidaCfe.NotaFiscalSaida.MotivoCancelamento);
            _notaFiscalSaidaCfeRepository.CancelarNotaFiscalSaidaCfe(notaFiscalSaidaCfe);

            #region Contas a Receber

            CancalarContasReceber(notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId, notaFiscalSaidaCfe.NotaFiscalSaida.EmpresaId);

            #endregion

            #region Pedidos

            RetornarStatusPedidos(notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId);

            #endregion
        }

        /// <summary>
        /// The receipt-specific record and the order links are removed before the base receipt.
        /// </summary>
        public void Excluir(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaCfeRepository.Excluir(notaFiscalSaidaId);
            _pedidoClienteNotaFiscalRepository.ExcluirPorNfId(notaFiscalSaidaId);
            _notaFiscalSaidaService.Excluir(notaFiscalSaidaId);
        }

        public NotaFiscalSaidaCfe ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId)
        {
            return _notaFiscalSaidaCfeRepository.ObterPorNotaFiscalSaidaId(notaFiscalSaidaId);
        }

        public NotaFiscalSaidaCfe ObterPorVendaIdEPdvId(long vendaId, int pdvId)
        {
            return _notaFiscalSaidaCfeRepository.ObterPorVendaIdEPdvId(vendaId, pdvId);
        }

        public IEnumerable<NotaFiscalSaidaCfe> ObterTodos()
        {
            return _notaFiscalSaidaCfeRepository.ObterTodos();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Cancels every receivable booked against the receipt for that company, both cash and
        /// instalment entries found by the lookup.
        /// </summary>
        public void CancalarContasReceber(int notaFiscalId, int empresaId)
        {
            var contas = _contaReceberService.ObterTodosPorNotaFiscalSaida(notaFiscalId, empresaId);
            foreach (var conta in contas)
                _contaReceberService.Cancelar(conta.ContaReceberId, conta.EmpresaId);
        }

        /// <summary>
        /// The links must be read before they are deleted at the end, because they are the only
        /// record of which orders this receipt closed.
        /// </summary>
        private void RetornarStatusPedidos(int notaFiscalId)
        {
            var pedidos = _pedidoClienteNotaFiscalRepository.ObterPorNfId(notaFiscalId);

            foreach (var pedido in pedidos)
            {
                // Orders flagged EhComanda return to AguardandoPagamento, and all others return to
                // Aberto.
                if (_pedidoClienteService.ObterPorIdEEmpresaId(pedido.PedidoId, pedido.EmpresaId).EhComanda)
                    _pedidoClienteService.AlterarParaStatusAguardandoPagamento(pedido.PedidoId, pedido.EmpresaId);
                else
                    _pedidoClienteService.AlterarParaStatusAberto(pedido.PedidoId, pedido.EmpresaId);
            }

            _pedidoClienteNotaFiscalRepository.ExcluirPorNfId(notaFiscalId);
        }

        #endregion

        public void Dispose()
        {
            _notaFiscalSaidaCfeRepository.Dispose();
            _notaFiscalSaidaService.Dispose();
            _pedidoClienteNotaFiscalRepository.Dispose();
            _pedidoClienteService.Dispose();
            _notaFiscalSaidaPagamentoAVistaRepository.Dispose();
            _chequeRecebidoRepository.Dispose();
            _recebimentoService.Dispose();
            _contaReceberService.Dispose();
            _pagamentoService.Dispose();
            _cartaoMovimentoRepository.Dispose();
        }
    }
}
