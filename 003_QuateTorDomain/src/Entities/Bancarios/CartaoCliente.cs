using DomainValidation.Validation;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Bancarios
{
    public class CartaoCliente
    {
        /// <summary>
        /// Conta starts as an empty instance, so the repository can fill it right after creation.
        /// </summary>
        public CartaoCliente()
        {
            Conta = new BancoConta();
        }

        public int CartaoClienteId { get; set; }
        public BancoConta Conta { get; set; }
        public string Descricao { get; set; }
        public EnumCartaoClienteTipoRecebimento TipoRecebimento { get; set; }
        public EnumCartaoClienteTipoCartao TipoCartao { get; set; }
        public int QuantidadeParcelasLiberadas { get; set; }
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
