/*
 * Specification validating the id of the product's Csosn through CsosnValidation. A null Csosn
 * throws rather than failing.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirCsosnValidoSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return CsosnValidation.CsosnValidar(produto.Csosn.CsosnId);
        }
    }
}
