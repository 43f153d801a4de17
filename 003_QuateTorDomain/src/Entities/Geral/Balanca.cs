/*
 * Scale configuration describing how its codes are laid out: the initial digit, how many digits
 * hold the product code and the value, the value's decimal places, and the scale type.
 */
using DomainValidation.Validation;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Geral
{
    public class Balanca
    {
        public int BalancaId { get; set; }
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public int DigitoInicial { get; set; }
        public int QtdeDigitoCodigoProduto { get; set; }
        public int QtdeDigitoValorProduto { get; set; }
        public int QtdeCasasDecimaisValorProduto { get; set; }
        public EnumBalancaTipo BalancaTipo { get; set; }
        public ValidationResult ValidationResult { get; set; }

        public bool IsValid()
        {
            return true;
        }
    }
}
