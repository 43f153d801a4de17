/*
 * Specification passing the GetHashCode() of VendaEmitente.RegimeTributario to
 * RegimeTributarioValidation.ValidarRegimeTributario, which alone decides which values are
 * accepted. Nothing else is checked.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirRegimeTributarioValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return RegimeTributarioValidation.ValidarRegimeTributario(vendaEmitente.RegimeTributario.GetHashCode());
        }
    }
}
