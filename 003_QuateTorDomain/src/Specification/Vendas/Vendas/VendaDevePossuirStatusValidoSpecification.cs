/*
 * Rejects a sale only when the string form of its Status equals the empty string; any other text
 * passes.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;

    public class VendaDevePossuirStatusValidoSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda venda)
        {
            return !venda.Status.ToString().Equals("");
        }
    }
}
