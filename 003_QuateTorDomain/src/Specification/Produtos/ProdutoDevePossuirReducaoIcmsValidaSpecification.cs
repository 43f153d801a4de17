/*
 * Specification checking ReducaoIcms with ReducaoIcmsValidation, combined with CstIcms and the
 * EnumRegimeTributario given at construction. It mirrors the percentual variant but passes
 * ReducaoIcms instead of ReducaoIcmsPercentual.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirReducaoIcmsValidaSpecification : ISpecification<Produto>
    {
        private EnumRegimeTributario _enumRegimeTributario;

        public ProdutoDevePossuirReducaoIcmsValidaSpecification(EnumRegimeTributario enumRegimeTributario)
        {
            _enumRegimeTributario = enumRegimeTributario;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            return ReducaoIcmsValidation.ReducaoIcmsValidar(_enumRegimeTributario, produto.CstIcms, produto.ReducaoIcms);
        }
    }
}
