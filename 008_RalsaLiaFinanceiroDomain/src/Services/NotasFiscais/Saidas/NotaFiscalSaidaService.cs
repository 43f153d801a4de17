/*
 * Manages outgoing invoices over their life: insertion, deletion, cancellation, status changes and
 * listings by kind. Insertion builds a summary of the items' CFOP codes before the repository
 * stores the invoice. Deletion and cancellation both load the invoice and its cash payments first.
 * They then act on the card movements tied to each payment, keyed by NFSAIDA, company, invoice id
 * and payment sequence. Cancellation also records a paid payable that reverses the receivable
 * amount, with one detail line per cash payment, before the repository marks the invoice
 * cancelled.
 */
using RalsaLia.Financeiro.Domain.Domain.Historicos;
using System;
using System.Collections.Generic;
using System.Linq;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Hisotiricos;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.APagar;

namespace RalsaLia.Financeiro.Domain.Services.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaService : INotaFiscalSaidaService
    {
        #region campos
        private readonly INotaFiscalSaidaRepository _notaFiscalSaidaRepository;
        private readonly ICartaoMovimentoRepository _cartaoMovimentoRepository;
        private readonly INotaFiscalSaidaPagamentoAVistaRepository _notaFiscalSaidaPagamentoAVistaRepository;
        private readonly IFornecedorClienteRepository _fornecedorClienteRepository;
        private readonly IContaPagarRepository _contaPagarRepository;
        private readonly IHistoricoConfiguracaoRepository _historicoConfiguracaoRepository;
        #endregion

        #region construtores
        public NotaFiscalSaidaService(INotaFiscalSaidaRepository notaFiscalSaidaRepository,
            ICartaoMovimentoRepository cartaoMovimentoRepository,
            INotaFiscalSaidaPagamentoAVistaRepository notaFiscalSaidaPagamentoAVistaRepository,
            IFornecedorClienteRepository fornecedorClienteRepository,
            IContaPagarRepository contaPagarRepository, IHistoricoConfiguracaoRepository historicoConfiguracaoRepository)
        {
            _notaFiscalSaidaRepository = notaFiscalSaidaRepository;
            _cartaoMovimentoRepository = cartaoMovimentoRepository;
            _notaFiscalSaidaPagamentoAVistaRepository = notaFiscalSaidaPagamentoAVistaRepository;
            _fornecedorClienteRepository = fornecedorClienteRepository;
            _contaPagarRepository = contaPagarRepository;
            _historicoConfiguracaoRepository = historicoConfiguracaoRepository;
        }
        #endregion

        #region metodos
        public NotaFiscalSaida Incluir(NotaFiscalSaida notaFiscalSaida)
        {
            // CfopString is filled before the insert so the stored invoice carries it. The object
            // the repository returns replaces the argument, and callers such as
            // NotaFiscalSaidaNfceService.Incluir use it afterwards.
            notaFiscalSaida.CfopString = ObterCfopsDosItens(notaFiscalSaida.Itens);
            notaFiscalSaida = _notaFiscalSaidaRepository.Incluir(notaFiscalSaida);
            return notaFiscalSaida;
        }

        public void Excluir(int notaFiscalSaidaSaidaId)
        {
            // The card movements of each cash payment are removed before the invoice itself. The
            // company and id used come from the loaded record, and the invoice type is fixed to
            // Saida.
            var notaFiscal = ObterPorId(notaFiscalSaidaSaidaId);
            var pagamentoAVista = _notaFiscalSaidaPagamentoAVistaRepository.ObterPorNotaFiscalSaidaId(notaFiscalSaidaSaidaId);
            foreach (var notaFiscalSaidaPagamentoAVista in pagamentoAVista)
            {
                _cartaoMovimentoRepository.Excluir("NFSAIDA", notaFiscal.EmpresaId, notaFiscal.NotaFiscalSaidaId, notaFiscalSaidaPagamentoAVista.NotaFiscalSaidaPagamentoAVistaId);
            }
            _notaFiscalSaidaRepository.Excluir(notaFiscal.EmpresaId, TipoNotaFiscal.Saida, notaFiscal.NotaFiscalSaidaId);
        }

        public void CancelarNotaFiscalSaida(int notaFiscalSaidaId, DateTime dataCancelamento, string motivoCancelamento = "")
        {
            var notaFiscal = ObterPorId(notaFiscalSaidaId);
            var pagamentoAVista = _notaFiscalSaidaPagamentoAVistaRepository.ObterPorNotaFiscalSaidaId(notaFiscalSaidaId);
            var pessoa = _fornecedorClienteRepository.ObterPorId(notaFiscal.ClienteId);
            var listDetalhes = new List<ContaPagarDetalhe>();
            // Only the first configuration of the company is used, and its
            // HistoricoEntradaDinheiroId becomes the history id of every detail line.
            var configuracao = _historicoConfiguracaoRepository.ObterTodosPorEmpresaId(notaFiscal.EmpresaId).FirstOrDefault();
            ContaPagarDetalheTipo tipo;
            foreach (var pagamento in pagamentoAVista)
            {
                // The payment type is mapped to the payable detail type by name: Tipo is turned
                // into a string and parsed as ContaPagarDetalheTipo. The result of TryParse is not
                // checked, so a name with no match leaves tipo at the enum's default value.
                Enum.TryParse(pagamento.Tipo.ToString(), out tipo);
                listDetalhes.Add(new ContaPagarDetalhe
                {
                    EmpresaId = notaFiscal.EmpresaId,
                    Data = pagamento.Data,
                    Documento = pagamento.NumeroDocumento,
                    HistoricoId = configuracao.HistoricoEntradaDinheiroId,
                    Sistema = pagamento.Sistema,
                    Tipo = tipo,
                    Valor =  pagamento.Valor
                });
                // Uses the same key as Excluir, but cancels the card movement of each cash payment
                // instead of deleting it.
                _cartaoMovimentoRepository.Carncelar("NFSAIDA", notaFiscal.EmpresaId, notaFiscal.NotaFiscalSaidaId, pagamento.NotaFiscalSaidaPagamentoAVistaId);
            }

            // The refund is a payable that is already settled. It is issued now, due and paid on
            // the invoice's emission date, and both its value and paid value equal ValorReceber.
            // Example: an invoice numbered 880 with ValorReceber 150.00 yields a 150.00 payable
            // paid in full. Its origin is NFSAIDA|company|invoice id, its text names invoice 880,
            // and it carries the cash payment lines as details.
            _contaPagarRepository.Incluir(new ContaPagar
            {
                EmpresaId = notaFiscal.EmpresaId,
                Origem = string.Format("NFSAIDA|{0}|{1}", notaFiscal.EmpresaId, notaFiscal.NotaFiscalSaidaId),
                DataEmissao = DateTime.Now,
                DataVencimento = notaFiscal.DataEmisao,
                Valor = notaFiscal.ValorReceber,
                DataPagamento = notaFiscal.DataEmisao,
                ValorPago = notaFiscal.ValorReceber,
                Situacao = ContaPagarSituacao.Pago,
                Observacao = string.Format("Estorno referente ao Cancelamento de Nota Fiscal de Saída nº {0}", notaFiscal.Numero),
                Descricao = string.Format("Estorno de Nota Fiscal Saída nº {0}", notaFiscal.Numero),
                Detalhes = listDetalhes
            });
            // The invoice is marked cancelled, with the given date and motive, only after the
            // refund payable is stored.
            _notaFiscalSaidaRepository.CancelarNotaFiscalSaida(notaFiscalSaidaId, dataCancelamento,motivoCancelamento);
        }

        /// <summary>
        /// The three DefinirSituacao methods set Normal, Cancelada or Aguardando directly. None of
        /// them does the payment or card handling of CancelarNotaFiscalSaida.
        /// </summary>
        public void DefinirSituacaoComoNormal(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaRepository.DefinirSituacao(notaFiscalSaidaId, NotaFiscalSaidaSituacao.Normal);
        }

        public void DefinirSituacaoComoCancelada(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaRepository.DefinirSituacao(notaFiscalSaidaId, NotaFiscalSaidaSituacao.Cancelada);
        }

        public void DefinirSituacaoComoAguardando(int notaFiscalSaidaId)
        {
            _notaFiscalSaidaRepository.DefinirSituacao(notaFiscalSaidaId, NotaFiscalSaidaSituacao.Aguardando);
        }

        public NotaFiscalSaida ObterPorId(int notaFiscalSaidaSaidaId)
        {
            return _notaFiscalSaidaRepository.ObterPorId(notaFiscalSaidaSaidaId);
        }

        public IEnumerable<NotaFiscalSaida> ObterTodas()
        {
            return _notaFiscalSaidaRepository.ObterTodas();
        }

        /// <summary>
        /// The kind codes passed to the repository are CFe, NF, NFCe and NFe, one per method.
        /// </summary>
        public IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieCFE()
        {
            return _notaFiscalSaidaRepository.ObterTodasPorEspecie("CFe");
        }

        public IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieNF()
        {
            return _notaFiscalSaidaRepository.ObterTodasPorEspecie("NF");
        }

        public IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieNFCE()
        {
            return _notaFiscalSaidaRepository.ObterTodasPorEspecie("NFCe");
        }

        public IEnumerable<NotaFiscalSaida> ObterTodasPorEspecieNFE()
        {
            return _notaFiscalSaidaRepository.ObterTodasPorEspecie("NFe");
        }

        /// <summary>
        /// Builds a slash-separated list of distinct CFOPs in item order. Each code is skipped if
        /// it already appears in the text built so far. Example: items with CFOPs 5102, 5405 and
        /// 5102 give "5102/5405".
        /// </summary>
        private string ObterCfopsDosItens(IEnumerable<NotaFiscalSaidaItem> itens)
        {
            var ret = string.Empty;

            foreach (var item in itens)
            {
                if (ret.IndexOf(item.Cfop.ToString()) == -1)
                {
                    ret = ret + (string.IsNullOrEmpty(ret) ? item.Cfop.ToString() : string.Format("/{0}", item.Cfop));
                }
            }

            // Lists longer than 50 characters keep only the first 50. Thirteen distinct four-digit
            // codes make 64 characters, and their first 50 end with the slash after the tenth
            // code.
            if(ret.Length <= 50)
                return ret;
            else
            {
                return ret.Substring(0, 50);
            }
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            _notaFiscalSaidaRepository.Dispose();
            _cartaoMovimentoRepository.Dispose();
            _notaFiscalSaidaPagamentoAVistaRepository.Dispose();
        }
        #endregion
    }
}
