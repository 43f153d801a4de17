/*
 * Specification that validates AliquotaCofins against CstPisCofins and the EnumRegimeTributario
 * captured by the constructor, delegating to AliquotaPisCofinsValidation.AliquotaPisCofinsValidar.
 * It makes the same call with the same arguments as
 * ProdutoDeveAliquotaPisCofinsValidaSpecification, so both agree on equal input.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirAliquotaPisCofinsValidaSpecification : ISpecification<Produto>
    {
        private EnumRegimeTributario _enumRegimeTributario;

        public ProdutoDevePossuirAliquotaPisCofinsValidaSpecification(EnumRegimeTributario enumRegimeTriburario)
        {
            _enumRegimeTributario = enumRegimeTriburario;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            return AliquotaPisCofinsValidation.AliquotaPisCofinsValidar(_enumRegimeTributario, produto.CstPisCofins, produto.AliquotaCofins);
        }
    }
}
