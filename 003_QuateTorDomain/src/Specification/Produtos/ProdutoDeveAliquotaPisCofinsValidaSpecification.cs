/*
 * Specification checking AliquotaCofins through AliquotaPisCofinsValidation, together with
 * CstPisCofins and the EnumRegimeTributario fixed at construction. The regime is stored once, so
 * each instance judges every product under that single regime.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDeveAliquotaPisCofinsValidaSpecification : ISpecification<Produto>
    {
        private EnumRegimeTributario _enumRegimeTributario;

        public ProdutoDeveAliquotaPisCofinsValidaSpecification(EnumRegimeTributario enumRegimeTriburario)
        {
            _enumRegimeTributario = enumRegimeTriburario;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            return AliquotaPisCofinsValidation.AliquotaPisCofinsValidar(_enumRegimeTributario, produto.CstPisCofins, produto.AliquotaCofins);
        }
    }
}
