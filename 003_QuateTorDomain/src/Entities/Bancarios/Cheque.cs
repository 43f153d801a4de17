/*
 * Stores a cheque with its account and holder as child objects. It validates itself through
 * ChequeValidation and keeps the outcome in ValidationResult.
 */
using System;
using DomainValidation.Validation;
using QuateTor.Domain.Validation.Bancarios.Cheques;

namespace QuateTor.Domain.Entities.Bancarios
{
    public class Cheque
    {
        /// <summary>
        /// Conta and Titular start as empty instances, so they can be filled right after creation.
        /// </summary>
        public Cheque()
        {
            Conta = new ChequeConta();
            Titular = new ChequeTitular();
        }

        public long ChequeId { get; set; }
        public int EmpresaId { get; set; }
        public long Numero { get; set; }
        public ChequeConta Conta { get; set; }
        public decimal Valor { get; set; }
        public DateTime Data { get; set; }
        /// <summary>
        /// This is the only nullable date here. Data is always set.
        /// </summary>
        public DateTime? DataPredatado { get; set; }
        public ChequeTitular Titular { get; set; }
        public bool Ativo { get; set; }
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            // Each call replaces ValidationResult with a fresh result, so it reflects only the
            // latest check, never earlier ones.
            ValidationResult = new ChequeValidation().Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
