/*
 * Cancellation of an NFC-e: its id, when it happened, and the XML.
 */
using System;

namespace QuateTor.Domain.Entities.Nfces
{
    public class NfceCancelamento
    {
        public long NfceId { get; set; }
        public DateTime DataHora { get; set; }
        public string Xml { get; set; }
    }
}
