/*
 * NFC-e record tied to its sale, with status, value, series, number, key (Chave) and consumer
 * data. The constructor creates empty Venda, Xml and Cancelamento objects, so these are non-null
 * even when no XML is stored or no cancellation exists; check their contents rather than testing
 * for null.
 */
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using System;

namespace QuateTor.Domain.Entities.Nfces
{
    public class Nfce
    {
        public Nfce()
        {
            Venda = new Venda();
            Xml = new NfceXml();
            Cancelamento = new NfceCancelamento();
        }

        public long NfceId { get; set; }
        public Venda Venda { get; set; }

        /// <summary>
        /// data e hora da venda/nfce
        /// </summary>
        public DateTime DataHora { get; set; }

        public EnumNfceStatus Status { get; set; }
        public decimal Valor { get; set; }
        public int Serie { get; set; }
        public long Numero { get; set; }
        public string Chave { get; set; }
        public string CpfCnpjComsumidor { get; set; }
        public string NomeConsumidor { get; set; }
        public NfceXml Xml { get; set; }
        public NfceCancelamento Cancelamento { get; set; }
    }
}
