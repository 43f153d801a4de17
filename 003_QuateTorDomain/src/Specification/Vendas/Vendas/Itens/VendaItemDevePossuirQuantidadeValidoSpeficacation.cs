/*
 * Accepts a sale item only when its Quantidade passes QuantidadeValidation.QuantidadeValidar, and
 * leaves the whole decision to that validator.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Itens;

namespace QuateTor.Domain.Specification.Vendas.Vendas.Itens
{
    public class VendaItemDevePossuirQuantidadeValidoSpeficacation : ISpecification<VendaItem>
    {
        public bool IsSatisfiedBy(VendaItem item)
        {
            return QuantidadeValidation.QuantidadeValidar(item.Quantidade);
        }
    }
}
