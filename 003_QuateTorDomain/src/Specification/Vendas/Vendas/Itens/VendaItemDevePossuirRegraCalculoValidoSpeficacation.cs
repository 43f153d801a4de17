/*
 * Checks a company setting rather than the item itself: it follows item.Venda.Empresa.Configuracao
 * to RegraCalculo and passes its ToString text to RegraCalculoValidation.RegraCalculoValidar; a
 * null link in that chain throws.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Itens;

namespace QuateTor.Domain.Specification.Vendas.Vendas.Itens
{
    public class VendaItemDevePossuirRegraCalculoValidoSpeficacation : ISpecification<VendaItem>
    {
        public bool IsSatisfiedBy(VendaItem item)
        {
            return RegraCalculoValidation.RegraCalculoValidar(item.Venda.Empresa.Configuracao.RegraCalculo.ToString());
        }
    }
}
