/*
 * Represents one upfront payment on an outgoing note: type, date, amount, document number, bank
 * account, history, account nature, chart entry and payer. ChequeRecebido and CartaoMovimento hold
 * check and card details. The constructor creates both, so every instance carries both objects
 * whatever Tipo says.
 */
using System;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaPagamentoAVistaModel
    {
        public NotaFiscalSaidaPagamentoAVistaModel()
        {
            ChequeRecebido = new ChequeRecebidoModel();
            CartaoMovimento = new CartaoMovimentoModel();
        }

        public int NotaFiscalSaidaPagamentoAVistaId { get; set; }

        public int NotaFiscalSaidaId { get; set; }

        public int EmpresaId { get; set; }

        public string BancoContaId { get; set; }

        public NotaFiscalSaidaPagamentoAVistaTipoModel Tipo { get; set; }

        public DateTime Data { get; set; }

        public decimal Valor { get; set; }

        public string NumeroDocumento { get; set; }

        public string Origem { get; set; }

        public int HistoricoId { get; set; }

        public int Sistema { get; set; }

        public string NaturezaConta { get; set; }

        public int PlanoContasId { get; set; }

        public ChequeRecebidoModel ChequeRecebido { get; set; }

        public CartaoMovimentoModel CartaoMovimento { get; set; }

        public int ClienteId { get; set; }

        public string Nome { get; set; }
    }
}
