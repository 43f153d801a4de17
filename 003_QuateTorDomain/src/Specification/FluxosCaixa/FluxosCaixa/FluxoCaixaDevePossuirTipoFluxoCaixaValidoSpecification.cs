/*
 * Accepts every FluxoCaixa unconditionally, so adding it to a set of checks never produces an
 * error.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FluxosCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;

    public class FluxoCaixaDevePossuirTipoFluxoCaixaValidoSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return true;
        }
    }
}
