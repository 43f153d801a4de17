/*
 * Accepts a sale item only when its ValorUnitario passes
 * ValorUnitarioValidation.ValorUnitarioValidar; no other field of the item is read.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Itens;

namespace QuateTor.Domain.Specification.Vendas.Vendas.Itens
{
    public class VendaItemDevePossuirValorUnitarioValidoSpeficacation : ISpecification<VendaItem>
    {
        public bool IsSatisfiedBy(VendaItem item)
        {
            return ValorUnitarioValidation.ValorUnitarioValidar(item.ValorUnitario);
        }
    }
}
