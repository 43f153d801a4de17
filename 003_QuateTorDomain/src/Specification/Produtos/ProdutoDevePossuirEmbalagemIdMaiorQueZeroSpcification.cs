/*
 * Specification requiring EmbalagemId to be strictly greater than zero, so 0 and negative ids fail
 * while 1 passes.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirEmbalagemIdMaiorQueZeroSpcification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return produto.EmbalagemId > 0;
        }
    }
}
