/*
 * Accepts the entry when AbrirCaixaFormaPagamentoValidation.FormaPagamentoValidar approves its
 * FormaPagamentoId. A null FormaPagamento throws before that check runs.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.AbrirCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Validation.FluxosCaixa.AbrirCaixa;

    public class AbirCaixaDevePossuirFormaPagamentoValidoSpecification : ISpecification<FluxoCaixa>
    {
        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            return AbrirCaixaFormaPagamentoValidation.FormaPagamentoValidar(fluxoCaixa.FormaPagamento.FormaPagamentoId);
        }
    }
}
