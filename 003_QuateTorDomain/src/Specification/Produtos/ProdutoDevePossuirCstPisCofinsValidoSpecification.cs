/*
 * Specification returning CstPisCofinsValidation.CstPisCofinsValidar for CstPisCofins. Unlike the
 * rate checks, no EnumRegimeTributario is involved.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirCstPisCofinsValidoSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return CstPisCofinsValidation.CstPisCofinsValidar(produto.CstPisCofins);
        }
    }
}
