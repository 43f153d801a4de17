/*
 * Specification returning CstIcmsValidation.CstIcmsValidar for the product's CstIcms, with no
 * regime or other field taken into account.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirCstIcmsValidoSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return CstIcmsValidation.CstIcmsValidar(produto.CstIcms);
        }
    }
}
