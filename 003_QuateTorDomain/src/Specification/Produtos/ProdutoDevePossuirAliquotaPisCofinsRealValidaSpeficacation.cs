/*
 * Specification passing the constructor-supplied EnumRegimeTributario, the product's CstPisCofins
 * and its AliquotaPisReal to AliquotaPisCofinsRealValidation. That validator alone decides. The
 * regime field is assigned only in the constructor, so each instance works under one regime.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirAliquotaPisCofinsRealValidaSpeficacation : ISpecification<Produto>
    {
        private EnumRegimeTributario _enumRegimeTributario;

        public ProdutoDevePossuirAliquotaPisCofinsRealValidaSpeficacation(EnumRegimeTributario enumRegimeTriburario)
        {
            _enumRegimeTributario = enumRegimeTriburario;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            return AliquotaPisCofinsRealValidation.AliquotaPisCofinsRealValidar(_enumRegimeTributario, produto.CstPisCofins, produto.AliquotaPisReal);
        }
    }
}
