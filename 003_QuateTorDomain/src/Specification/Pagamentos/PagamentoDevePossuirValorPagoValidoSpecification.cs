/*
 * Specification requiring ValorInformado to be strictly above zero, so 0 and negative amounts fail
 * while 0.01 passes.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.Specification.Pagamentos
{
    public class PagamentoDevePossuirValorPagoValidoSpecification : ISpecification<Pagamento>
    {
        public bool IsSatisfiedBy(Pagamento pagamento)
        {
            return pagamento.ValorInformado > 0;
        }
    }
}
