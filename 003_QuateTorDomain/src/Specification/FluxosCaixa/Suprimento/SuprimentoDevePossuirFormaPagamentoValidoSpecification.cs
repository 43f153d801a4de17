/*
 * Specification that defers entirely to SuprimentoFormaPagamentoValidation, passing only the id of
 * the flow's FormaPagamento. A FluxoCaixa whose FormaPagamento is null throws instead of returning
 * false.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Validation.FluxosCaixa.Suprimento;

namespace QuateTor.Domain.Specification.FluxosCaixa.Suprimento
{
    public class SuprimentoDevePossuirFormaPagamentoValidoSpecification : ISpecification<Entities.FluxosCaixa.FluxoCaixa>
    {
        public bool IsSatisfiedBy(Entities.FluxosCaixa.FluxoCaixa fluxoCaixa)
        {
            return SuprimentoFormaPagamentoValidation.FormaPagamentoValidar(fluxoCaixa.FormaPagamento.FormaPagamentoId);
        }
    }
}
