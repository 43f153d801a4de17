/*
 * NFC-e data for a sale, deriving the series and number from the key text; a null or empty
 * ChaveNfce gives 0 for both.
 */
using DomainValidation.Validation;
using System;
using System.Runtime.Serialization;

namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaNfce
    {
        public long VendaId { get; set; }
        public int SerieNfce
        {
            // Reads 3 characters from index 22. A key that is too short throws, and non-digit
            // characters throw FormatException.
            get { return string.IsNullOrEmpty(ChaveNfce) ? 0 : int.Parse(ChaveNfce.Substring(22, 3)); }
        }
        public long NumeroNfce
        {
            get { return string.IsNullOrEmpty(ChaveNfce) ? 0 : int.Parse(ChaveNfce.Substring(25, 9)); }
        }
        public string ChaveNfce { get; set; }
        public DateTime DataHoraNfce { get; set; }
        [IgnoreDataMember]
        public ValidationResult ValidationResult { get; set; }
        public bool IsValid() => true;
    }
}
