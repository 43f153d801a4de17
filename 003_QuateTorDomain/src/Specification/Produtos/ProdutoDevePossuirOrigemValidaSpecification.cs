/*
 * Specification passing the ProdutoOrigemId of the product's Origem to
 * OrigemValidation.OrigemValidar. A null Origem throws instead of returning false.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirOrigemValidaSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return OrigemValidation.OrigemValidar(produto.Origem.ProdutoOrigemId);
        }
    }
}
