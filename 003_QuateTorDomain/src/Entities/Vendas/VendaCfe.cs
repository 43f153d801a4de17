/*
 * Holds a sale's CF-e coupon key and timestamp, and derives the coupon number from a fixed slice
 * of that key.
 */
using System;
using System.Runtime.Serialization;
using DomainValidation.Validation;

namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaCfe
    {
        public long VendaId { get; set; }
        /// <summary>
        /// Obtém um número extraído através do substring da chave do cupom
        /// </summary>
        public int NumeroCfe
        {
            get
            {
                // Reads six characters starting at index 31 and parses them as an int. A key
                // shorter than 37 characters, or a non-numeric slice, throws an exception.
                return !String.IsNullOrEmpty(ChaveCfe) ? int.Parse(ChaveCfe.Substring(31, 6)) : 0;
            }
        }
        public string ChaveCfe { get; set; }
        public DateTime DataHoraCfe { get; set; }

        [IgnoreDataMember]
		public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            return true;
        }
    }
}
