/*
 * Wraps a NotaFiscalSaida with the data of its Nfce document. This covers its own id, sale and
 * terminal, status, receipt and protocol numbers, environment, emission type, key, version, XML,
 * and the received time and status from Sefaz. It also holds cancellation data, an in-use flag,
 * the payments and an event history.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaNfce
    {
        #region Construtores

        public NotaFiscalSaidaNfce()
        {
            // The invoice, both payment lists and the history all start non-null.
            this.NotaFiscalSaida = new NotaFiscalSaida();
            PagamentosAVista = new List<NotaFiscalSaidaPagamentoAVista>();
            PagamentosAPrazo = new List<ContaReceber>();
            Historico = new List<NotaFiscalSaidaNfceHistorico>();
        }

        #endregion

        #region Propriedades

        public int NotaFiscalSaidaNfceId { get; set; }
        public NotaFiscalSaida NotaFiscalSaida { get; set; }

        /// <summary>
        /// VendaPdvId is a long while PdvId is an int, the same pairing used in NotaFiscalSaidaCfe.
        /// </summary>
        public long VendaPdvId { get; set; }
        public int PdvId { get; set; }
        public NotaFiscalSaidaNfceStatus Status { get; set; }

        public string NumeroRecibo { get; set; }
        public string NumeroProtocolo { get; set; }
        public NotaFiscalSaidaNfceAmbiente Ambiente { get; set; }
        public NotaFiscalSaidaNfceTipoEmissao TipoEmissao { get; set; }
        public string ChaveNfce { get; set; }
        public decimal VersaoNfce { get; set; }
        /// <summary>
        /// XML is kept as text here, unlike the byte arrays in NotaFiscalSaidaCfe.
        /// </summary>
        public string ArquivoXml { get; set; }
        public DateTime DataHoraRecebimentoSefaz { get; set; }
        public NotaFiscalSaidaNfceStatusSefaz StatusSefaz { get; set; }

        public string ArquivoXmlCancelamento { get; set; }
        public string CancelamentoNumeroProtocolo { get; set; }
        public DateTime DataHoraRecebimentoCancelamentoSefaz { get; set; }
        public string CpfCnpj { get; set; }
        public bool EmUso { get; set; }

        public ICollection<NotaFiscalSaidaPagamentoAVista> PagamentosAVista { get; set; }
        public ICollection<ContaReceber> PagamentosAPrazo { get; set; }
        public ICollection<NotaFiscalSaidaNfceHistorico> Historico { get; set; }
        #endregion
    }
}
