/*
 * Accepts a sale item only when its Cfop passes CfopValidation.CfopValidar; the specification adds
 * no checks of its own.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Itens;

namespace QuateTor.Domain.Specification.Vendas.Vendas.Itens
{
    public class VendaItemDevePossuirCfopValidoSpeficacation : ISpecification<VendaItem>
    {
        public bool IsSatisfiedBy(VendaItem item)
        {
            return CfopValidation.CfopValidar(item.Cfop);
        }
    }
}
