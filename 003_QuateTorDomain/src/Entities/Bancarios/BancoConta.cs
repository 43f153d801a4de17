using DomainValidation.Validation;
namespace QuateTor.Domain.Entities.Bancarios
{
    public class BancoConta
    {
        public int BancoContaId { get; set; }
        public int EmpresaId { get; set; }
        public string BancoCodigo { get; set; }
        public string AgenciaCodigo { get; set; }
        public string AgenciaDigito { get; set; }
        public string ContaCodigo { get; set; }
        public string ContaDigito { get; set; }
        public bool Ativo { get; set; }

        public ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// No rules exist for this record, so it always passes, with an empty result.
        /// </summary>
        public bool IsValid()
        {
            ValidationResult = new ValidationResult();
            return ValidationResult.IsValid;
        }
    }
}
