/*
 * Requires a sangria Valor strictly above zero, so 0 and negatives fail. The general FluxoCaixa
 * value check, by contrast, allows 0.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.Sangrias
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;

    public class SangriaNaoDevePossuirValorMenorIgualAZeroSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return fluxoCaixa.Valor > 0;
        }
    }
}
