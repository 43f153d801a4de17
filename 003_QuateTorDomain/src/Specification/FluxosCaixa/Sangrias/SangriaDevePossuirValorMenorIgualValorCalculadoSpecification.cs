/*
 * Accepts a sangria whose Valor does not exceed ValorConferido. For example, 50 against 80 passes,
 * 80 against 80 passes, and 100 against 80 fails.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.Sangrias
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;

    public class SangriaDevePossuirValorMenorIgualValorCalculadoSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return fluxoCaixa.Valor <= fluxoCaixa.ValorConferido;
        }
    }
}
