/*
 * Allows a discount to be set only while the sale has no payments, and passes only when Pagamentos
 * counts zero elements.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using System.Linq;
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;

    public class VendaNaoDevePossuirPagamentosParaDefinirDescontoSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda venda)
        {
            return venda.Pagamentos.Count() == 0;
        }
    }
}
