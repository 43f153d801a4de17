/*
 * Accepts the entry when FecharCaixaFormaPagamentoValidation.FormaPagamentoValidar approves its
 * FormaPagamentoId. A null FormaPagamento throws before that check runs.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.FecharCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Validation.FluxosCaixa.FecharCaixa;

    public class FecharCaixaDevePossuirFormaPagamentoValidaSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return FecharCaixaFormaPagamentoValidation.FormaPagamentoValidar(fluxoCaixa.FormaPagamento.FormaPagamentoId);
        }
    }
}
