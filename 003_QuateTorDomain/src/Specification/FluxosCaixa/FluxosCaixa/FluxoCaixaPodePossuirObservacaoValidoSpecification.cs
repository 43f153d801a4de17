/*
 * Passes Observacao to ObservacaoValidation.FormaPagamentoValidar and returns its verdict
 * unchanged. Any length or content limits are set by that helper.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FluxosCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Validation.FluxosCaixa.FluxosCaixa;
    
    public class FluxoCaixaPodePossuirObservacaoValidoSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return ObservacaoValidation.FormaPagamentoValidar(fluxoCaixa.Observacao);
        }
    }
}
