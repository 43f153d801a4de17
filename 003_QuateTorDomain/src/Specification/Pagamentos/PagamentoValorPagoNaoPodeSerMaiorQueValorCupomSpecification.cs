/*
 * Specification handing the whole Pagamento to ValorPagoValidoValidation.ValorPagoValidar, which
 * alone decides the outcome. No field is read here.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Validation.Pagamentos;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoValorPagoNaoPodeSerMaiorQueValorCupomSpecification : ISpecification<Pagamento>
    {
        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            return ValorPagoValidoValidation.ValorPagoValidar(pagamento);
        }
    }
}
