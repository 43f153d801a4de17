/*
 * Wraps an outgoing fiscal note issued as a CF-e. It carries VendaPdvId and PdvId, a status, key,
 * version, session, number and SEFAZ receipt time, plus the matching cancellation data. Cash
 * payments go in PagamentosAVista and term payments in PagamentosAPrazo as receivables. Both XML
 * documents are kept as byte arrays, filled from strings by DefinirArquivoXml and
 * DefinirArquivoXmlCancelamento.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaCfeModel
    {
        public NotaFiscalSaidaCfeModel()
        {
            NotaFiscalSaida = new NotaFiscalSaidaModel();
            PagamentosAVista = new List<NotaFiscalSaidaPagamentoAVistaModel>();
            PagamentosAPrazo = new List<ContaReceberModel>();
        }

        public NotaFiscalSaidaModel NotaFiscalSaida { get; set; }

        public long VendaPdvId { get; set; }

        public int PdvId { get; set; }

        public NotaFiscalSaidaCfeStatusModel Status { get; set; }

        public string ChaveCfe { get; set; }

        public decimal VersaoCfe { get; set; }

        public byte[] ArquivoXml { get; set; }

        public int NumeroSessao { get; set; }

        public DateTime DataHoraRecebimentoSefaz { get; set; }

        public int NumeroCfe { get; set; }

        public byte[] ArquivoXmlCancelamento { get; set; }

        public string ChaveCfeCancelamento { get; set; }

        public DateTime DataHoraRecebimentoCancelamentoSefaz { get; set; }

        public string CpfCnpj { get; set; }

        public ICollection<NotaFiscalSaidaPagamentoAVistaModel> PagamentosAVista { get; set; }

        public ICollection<ContaReceberModel> PagamentosAPrazo { get; set; }

        public void DefinirArquivoXml(string xmlTexto)
        {
            var ms = new MemoryStream();
            var sw = new StreamWriter(ms);
            // A StreamWriter built without an encoding writes UTF-8 without a byte-order mark, so
            // "<a/>" becomes 4 bytes, and a null xmlTexto writes nothing and yields an empty
            // array.
            sw.Write(xmlTexto);
            // Flush moves the buffered text into ms before its length is read; without it the
            // array would come out short or empty.
            sw.Flush();
            ms.Position = 0;
            var br = new BinaryReader(ms);
            ArquivoXml = br.ReadBytes((int)ms.Length);
            br.Close();
            ms.Close();
        }

        /// <summary>
        /// Same string-to-UTF-8 conversion as DefinirArquivoXml, stored in ArquivoXmlCancelamento.
        /// </summary>
        public void DefinirArquivoXmlCancelamento(string xmlTexto)
        {
            var ms = new MemoryStream();
            var sw = new StreamWriter(ms);
            sw.Write(xmlTexto);
            sw.Flush();
            ms.Position = 0;
            var br = new BinaryReader(ms);
            ArquivoXmlCancelamento = br.ReadBytes((int)ms.Length);
            br.Close();
            ms.Close();
        }
    }
}
