/*
 * Cancellation data for a CF-e: its id, timestamp and XML text.
 */
using System;

namespace QuateTor.Domain.Entities.Sats
{
    public class CfeCancelamento
    {
        public long CfeId { get; set; }
        public DateTime DataHora { get; set; }
        public string Xml { get; set; }
    }
}
