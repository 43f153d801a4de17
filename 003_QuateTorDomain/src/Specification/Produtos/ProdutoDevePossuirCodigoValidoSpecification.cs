/*
 * Specification returning CodigoValidation.CodigoValidar for the product's Codigo, adding no
 * checks of its own.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirCodigoValidoSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return CodigoValidation.CodigoValidar(produto.Codigo);
        }
    }
}
