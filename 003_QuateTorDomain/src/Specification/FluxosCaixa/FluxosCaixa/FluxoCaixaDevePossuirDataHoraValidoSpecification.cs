/*
 * Accepts a FluxoCaixa whose DataHora passes DataHoraValidation.DataHoraValidar. What counts as
 * valid is decided entirely by that helper.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FluxosCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Validation.Geral;

    public class FluxoCaixaDevePossuirDataHoraValidoSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return DataHoraValidation.DataHoraValidar(fluxoCaixa.DataHora);
        }
    }
}
