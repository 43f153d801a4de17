/*
 * Specification that hands the product's Descricao to DescricaoValidation.DescricaoValidar and
 * returns its answer. Any length or emptiness rule is decided there.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirDescricaoValidaSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return DescricaoValidation.DescricaoValidar(produto.Descricao);
        }
    }
}
