/*
 * Specification checking ReducaoIcmsPercentual against CstIcms under the EnumRegimeTributario
 * supplied to the constructor, and delegating the decision to ReducaoIcmsPercentualValidation. The
 * regime field is assigned once, so every product one instance checks is judged under the same
 * regime.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirReducaoIcmsPercentualValidaSpecification : ISpecification<Produto>
    {
        private EnumRegimeTributario _enumRegimeTributario;

        public ProdutoDevePossuirReducaoIcmsPercentualValidaSpecification(EnumRegimeTributario enumRegimeTributario)
        {
            _enumRegimeTributario = enumRegimeTributario;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            return ReducaoIcmsPercentualValidation.ReducaoIcmsPercentualValidar(_enumRegimeTributario, produto.CstIcms, produto.ReducaoIcmsPercentual);
        }
    }
}
