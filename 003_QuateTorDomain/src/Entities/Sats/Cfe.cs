/*
 * Record for a CF-e tied to a sale: device, sale and PDV ids, timestamp, recipient document,
 * total, number, key and cancellation key, status, and the XML and cancellation data.
 */
using QuateTor.Domain.Enums;
using System;

namespace QuateTor.Domain.Entities.Sats
{
    public class Cfe
    {
        /// <summary>
        /// Creates empty Sat, CfeXml and CfeCancelamento objects so these references are non-null
        /// on a new instance; CfeXml.Cfe is not pointed back to this object.
        /// </summary>
        public Cfe()
        {
            Sat = new Sat();
            CfeXml = new CfeXml();
            CfeCancelamento = new CfeCancelamento();
        }

        public long CfeId { get; set; }
        public Sat Sat { get; set; }
        public long VendaId { get; set; }
        public int PdvId { get; set; }
        public DateTime DataHora { get; set; }
        public string CpfCnpjDestinatario { get; set; }
        public decimal ValorCfe { get; set; }
        public int NumeroCfe { get; set; }
        public string Chave { get; set; }
        public string ChaveCancelamento { get; set; }
        public CfeCancelamento CfeCancelamento { get; set; }
        public CfeXml CfeXml { get; set; }
        public EnumCfeStatus Status { get; set; }
    }
}
