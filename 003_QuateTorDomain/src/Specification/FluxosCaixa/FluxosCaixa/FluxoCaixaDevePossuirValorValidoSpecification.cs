/*
 * Accepts a Valor of zero or more. Only negative amounts fail, so an entry of 0 passes.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FluxosCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;

    public class FluxoCaixaDevePossuirValorValidoSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return fluxoCaixa.Valor >= 0;
        }
    }
}
