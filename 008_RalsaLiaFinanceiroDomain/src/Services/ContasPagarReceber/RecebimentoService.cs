/*
 * Registers how an outgoing invoice is paid. An at-sight payment is stored after making sure the
 * cheque's bank agency exists. A deferred payment first creates a receivable and then a duplicata
 * row that links it to the invoice. Private helpers store card movements and received cheques with
 * their history, stamping Origem from a shared field. Disposing the service disposes all eight
 * injected dependencies.
 */
#region

using System;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;

#endregion

namespace RalsaLia.Financeiro.Domain.Services.ContasPagarReceber
{
    public class RecebimentoService : IRecebimentoService
    {
        private readonly INotaFiscalSaidaPagamentoAVistaRepository _notaFiscalSaidaPagamentoAVistaRepository;
        private readonly ICartaoMovimentoRepository _cartaoMovimentoRepository;
        private readonly IBancoContaMovimentoRepository _bancoContaMovimentoRepository;
        private readonly IChequeRecebidoRepository _chequeRecebidoRepository;
        private readonly IChequeRecebidoHistoricoRepository _chequeRecebidoHistoricoRepository;
        private readonly IContaReceberService _contaReceberService;
        private readonly INotaFiscalSaidaDuplicataService _notaFiscalSaidaDuplicataService;
        private readonly IBancoAgenciaRepository _bancoAgenciaRepository;

        public RecebimentoService(
            INotaFiscalSaidaPagamentoAVistaRepository notaFiscalSaidaPagamentoAVistaRepository,
            ICartaoMovimentoRepository cartaoMovimentoRepository,
            IBancoContaMovimentoRepository bancoContaMovimentoRepository,
            IChequeRecebidoRepository chequeRecebidoRepository,
            IChequeRecebidoHistoricoRepository chequeRecebidoHistoricoRepository,
            IContaReceberService contaReceberService,
            INotaFiscalSaidaDuplicataService notaFiscalSaidaDuplicataService,
            IBancoAgenciaRepository bancoAgenciaRepository)
        {
            _notaFiscalSaidaPagamentoAVistaRepository = notaFiscalSaidaPagamentoAVistaRepository;
            _cartaoMovimentoRepository = cartaoMovimentoRepository;
            _bancoContaMovimentoRepository = bancoContaMovimentoRepository;
            _chequeRecebidoRepository = chequeRecebidoRepository;
            _chequeRecebidoHistoricoRepository = chequeRecebidoHistoricoRepository;
            _contaReceberService = contaReceberService;
            _notaFiscalSaidaDuplicataService = notaFiscalSaidaDuplicataService;
            _bancoAgenciaRepository = bancoAgenciaRepository;
        }

        /// <summary>
        /// Shared by both helpers below, so every card movement and cheque stored through one
        /// instance gets this same Origem string, which starts empty.
        /// </summary>
        private string _origemComNotaFiscalSaidaPagamentoAVistaId = "";

        /// <summary>
        /// Clears Origem before storing, so any value the caller set is not saved. The agency is
        /// resolved first, so the cheque's bank agency row already exists when the payment row is
        /// inserted.
        /// </summary>
        public void IncluirRecebimentoAVista(NotaFiscalSaidaPagamentoAVista avista)
        {
            avista.Origem = null;
            ResolverDependeciaBancoAgencia(avista);
            avista = IncluirNotaFiscalSaidaPagamentoAVista(avista);
        }

        /// <summary>
        /// The order matters: the receivable is inserted first, and the returned instance supplies
        /// the ContaReceberId for the duplicata, which ties it to the invoice through NotaFiscalId
        /// and EmpresaId.
        /// </summary>
        public void IncluirRecebimentoAPrazo(ContaReceber contaReceber)
        {
            contaReceber = _contaReceberService.Incluir(contaReceber);

            _notaFiscalSaidaDuplicataService.Incluir(new NotaFiscalSaidaDuplicata
            {
                ContaReceberId = contaReceber.ContaReceberId,
                EmpresaId = contaReceber.EmpresaId,
                NotaFiscalSaidaId = contaReceber.NotaFiscalId
            });
        }

        /// <summary>
        /// Returns the stored payment as the repository gives it back.
        /// </summary>
        private NotaFiscalSaidaPagamentoAVista IncluirNotaFiscalSaidaPagamentoAVista(
            NotaFiscalSaidaPagamentoAVista avista)
        {
            return _notaFiscalSaidaPagamentoAVistaRepository.Incluir(avista);
        }

        /// <summary>
        /// Overwrites any Origem already on the card movement with the shared field, then inserts
        /// it.
        /// </summary>
        private void IncluirCartaoMovimento(NotaFiscalSaidaPagamentoAVista avista)
        {
            avista.CartaoMovimento.Origem = _origemComNotaFiscalSaidaPagamentoAVistaId;
            _cartaoMovimentoRepository.Incluir(avista.CartaoMovimento);
        }

        /// <summary>
        /// Inserts the cheque, then fills its Historico from the inserted copy: ChequeId gets the
        /// new ChequeRecebidoId, and DataRegistro gets Cheque.DataEntrega. The history insert has
        /// to come second because it needs that id, and Historico must not be null.
        /// </summary>
        private void IncluirChequeRecebido(NotaFiscalSaidaPagamentoAVista avista)
        {
            avista.ChequeRecebido.Origem = _origemComNotaFiscalSaidaPagamentoAVistaId;
            var chequeRecebido = _chequeRecebidoRepository.Incluir(avista.ChequeRecebido);

            chequeRecebido.Historico.ChequeId = chequeRecebido.ChequeRecebidoId;
            chequeRecebido.Historico.EmpresaId = chequeRecebido.EmpresaId;
            chequeRecebido.Historico.DataRegistro = chequeRecebido.Cheque.DataEntrega;
            _chequeRecebidoHistoricoRepository.Incluir(chequeRecebido.Historico);
        }

        /// <summary>
        /// A bank code of 0 or an empty agency is treated as absent, and the method does nothing.
        /// Otherwise it looks the agency up by agency and bank code and inserts it only when none
        /// is found, so repeated payments through the same agency add no duplicate. ChequeRecebido
        /// and its Cheque must be non-null even for payments that are not cheques, because they are
        /// read first.
        /// </summary>
        private void ResolverDependeciaBancoAgencia(NotaFiscalSaidaPagamentoAVista avista)
        {
            if (avista.ChequeRecebido.Cheque.CodigoBanco == 0 || String.IsNullOrEmpty(avista.ChequeRecebido.Cheque.Agencia))
                return;

            if (_bancoAgenciaRepository.ObterPorId(avista.ChequeRecebido.Cheque.Agencia,
                avista.ChequeRecebido.Cheque.CodigoBanco) == null)
            {
                _bancoAgenciaRepository.Incluir(new Domain.Bancarios.BancoAgencia
                {
                    BancoAgenciaId = avista.ChequeRecebido.Cheque.Agencia,
                    BancoId = avista.ChequeRecebido.Cheque.CodigoBanco
                });
            }
        }

        /// <summary>
        /// Disposes every injected repository and service, so none of them should be shared with
        /// code that outlives this service.
        /// </summary>
        public void Dispose()
        {
            _notaFiscalSaidaPagamentoAVistaRepository.Dispose();
            _cartaoMovimentoRepository.Dispose();
            _bancoContaMovimentoRepository.Dispose();
            _chequeRecebidoRepository.Dispose();
            _chequeRecebidoHistoricoRepository.Dispose();
            _contaReceberService.Dispose();
            _notaFiscalSaidaDuplicataService.Dispose();
            _bancoAgenciaRepository.Dispose();
        }
    }
}
