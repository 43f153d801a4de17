/*
 * Specification that passes the product's AliquotaIcms and CstIcms to
 * AliquotaIcmsValidation.AliquotaIcmsValidar and returns its verdict unchanged. No Pis field is
 * read.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirAliquotaPisValidaSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return AliquotaIcmsValidation.AliquotaIcmsValidar(produto.AliquotaIcms, produto.CstIcms);
        }
    }
}
