/*
 * Accepts a sangria when SangriaFormaPagamentoValidation.FormaPagamentoValidar approves its
 * FormaPagamentoId. A null FormaPagamento throws before that check runs.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.Sangrias
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Validation.FluxosCaixa.Sangrias;

    public class SangriaDevePossuirFormaPagamentoValidaSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return SangriaFormaPagamentoValidation.FormaPagamentoValidar(fluxoCaixa.FormaPagamento.FormaPagamentoId);
        }
    }
}
