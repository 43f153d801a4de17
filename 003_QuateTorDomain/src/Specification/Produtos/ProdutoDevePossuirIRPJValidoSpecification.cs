/*
 * Specification that gives IRPJValidation.IRPJValidar the GetHashCode() result of the product's
 * Irpj and returns its verdict unchanged.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirIRPJValidoSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return IRPJValidation.IRPJValidar(produto.Irpj.GetHashCode());
        }
    }
}
