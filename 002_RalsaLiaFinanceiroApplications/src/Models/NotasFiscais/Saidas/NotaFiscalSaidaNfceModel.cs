/*
 * Wraps an outgoing fiscal note issued as an NFC-e. It carries sale ids, status, receipt and
 * protocol numbers, environment, emission type, key, version, SEFAZ time and status, cancellation
 * data, an in-use flag and a history list. Unlike the CF-e model, the XML is kept as a string,
 * which ObterQrCodeDosXmlNfce scans for the QR code text.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaNfceModel
    {
        /// <summary>
        /// The wrapped note and the three lists start non-null.
        /// </summary>
        public NotaFiscalSaidaNfceModel()
        {
            NotaFiscalSaida = new NotaFiscalSaidaModel();
            PagamentosAVista = new List<NotaFiscalSaidaPagamentoAVistaModel>();
            PagamentosAPrazo = new List<ContaReceberModel>();
            Historico = new List<NotaFiscalSaidaNfceHistoricoModel>();
        }

        public int NotaFiscalSaidaNfceId { get; set; }

        public NotaFiscalSaidaModel NotaFiscalSaida { get; set; }

        public long VendaPdvId { get; set; }

        public int PdvId { get; set; }

        public NotaFiscalSaidaNfceStatusModel Status { get; set; }

        public string NumeroRecibo { get; set; }

        public string NumeroProtocolo { get; set; }

        public NotaFiscalSaidaNfceAmbienteModel Ambiente { get; set; }

        public NotaFiscalSaidaNfceTipoEmissaoModel TipoEmissao { get; set; }

        public string ChaveNfce { get; set; }

        public decimal VersaoNfce { get; set; }

        public string ArquivoXml { get; set; }

        public DateTime DataHoraRecebimentoSefaz { get; set; }

        public NotaFiscalSaidaNfceStatusSefazModel StatusSefaz { get; set; }

        public string ArquivoXmlCancelamento { get; set; }

        public string CancelamentoNumeroProtocolo { get; set; }

        public DateTime DataHoraRecebimentoCancelamentoSefaz { get; set; }

        public string CpfCnpj { get; set; }

        public bool EmUso { get; set; }

        public ICollection<NotaFiscalSaidaPagamentoAVistaModel> PagamentosAVista { get; set; }

        public ICollection<ContaReceberModel> PagamentosAPrazo { get; set; }

        public ICollection<NotaFiscalSaidaNfceHistoricoModel> Historico { get; set; }

        public string ObterQrCodeDosXmlNfce()
        {
            if (string.IsNullOrEmpty(ArquivoXml))
            {
                return string.Empty;
            }

            // 17 is the length of "<qrCode><![CDATA[", so tagInicial points just past the first
            // opening marker. If that marker is missing, IndexOf gives -1 and tagInicial becomes
            // 16.
            int tagInicial = ArquivoXml.IndexOf("<qrCode><![CDATA[") + 17;
            int tagFinal = ArquivoXml.IndexOf("]]></qrCode>");
            // Rejects a missing opening marker (16 < 17) and a closing marker that is absent or
            // comes before the content. For "<qrCode><![CDATA[abc]]></qrCode>", tagInicial is 17
            // and tagFinal is 20, so the result is "abc".
            if (tagInicial < 17 || tagFinal < tagInicial)
            {
                return string.Empty;
            }
            return ArquivoXml.Substring(tagInicial, (tagFinal - tagInicial));
        }
    }
}
