/*
 * Cash-side payment of an outgoing invoice: type, date, amount, document, bank account, historico
 * and chart-of-accounts ids, plus cheque and card detail and the paying client.
 */
using System;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaPagamentoAVista
    {
        public NotaFiscalSaidaPagamentoAVista()
        {
            // Both detail objects are created whatever the Tipo, so code reading either one needs
            // no null check on a new instance.
            ChequeRecebido = new ChequeRecebido();
            CartaoMovimento = new CartaoMovimento();
        }

        #region Atributos

        public int NotaFiscalSaidaPagamentoAVistaId { get; set; }
        public int NotaFiscalSaidaId { get; set; }
        public int EmpresaId { get; set; }
        /// <summary>
        /// BancoContaId is a string, unlike the integer ids beside it.
        /// </summary>
        public string BancoContaId { get; set; }
        public NotaFiscalSaidaPagamentoAVistaTipo Tipo { get; set; }
        public DateTime Data { get; set; }
        public decimal Valor { get; set; }
        public string NumeroDocumento { get; set; }
        public string Origem { get; set; }
        public int HistoricoId { get; set; }
        public int Sistema { get; set; }
        public string NaturezaConta { get; set; }
        public int PlanoContasId { get; set; }

        #endregion

        #region Propriedades

        public ChequeRecebido ChequeRecebido { get; set; }
        public CartaoMovimento CartaoMovimento { get; set; }

        public int ClienteId { get; set; }
        public string Nome { get; set; }
        #endregion


    }
}
