/*
 * Wraps a NotaFiscalSaida with the data of its Cfe document. This covers the point-of-sale sale
 * and terminal, status, key, version, stored XML, session and received timestamps. It also holds
 * matching cancellation fields, and the payments split into cash payments and term receivables.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaCfe
    {
        #region Construtores

        public NotaFiscalSaidaCfe()
        {
            // All three members are created up front, so a new Cfe already has an empty invoice
            // and empty payment lists.
            this.NotaFiscalSaida = new NotaFiscalSaida();
            PagamentosAVista = new List<NotaFiscalSaidaPagamentoAVista>();
            PagamentosAPrazo = new List<ContaReceber>();
        }

        #endregion

        #region Propriedades

        public NotaFiscalSaida NotaFiscalSaida { get; set; }

        public long VendaPdvId { get; set; }
        public int PdvId { get; set; }
        public NotaFiscalSaidaCfeStatus Status { get; set; }

        public string ChaveCfe { get; set; }
        public decimal VersaoCfe { get; set; }
        /// <summary>
        /// The XML files are stored as bytes here, whereas NotaFiscalSaidaNfce keeps them as
        /// strings.
        /// </summary>
        public byte[] ArquivoXml { get; set; }
        public int NumeroSessao { get; set; }
        public DateTime DataHoraRecebimentoSefaz { get; set; }
        public int NumeroCfe { get; set; }

        public byte[] ArquivoXmlCancelamento { get; set; }
        public string ChaveCfeCancelamento { get; set; }
        public DateTime DataHoraRecebimentoCancelamentoSefaz { get; set; }
        public string CpfCnpj { get; set; }

        public ICollection<NotaFiscalSaidaPagamentoAVista> PagamentosAVista { get; set; }
        public ICollection<ContaReceber> PagamentosAPrazo { get; set; }
        #endregion
    }
}
