/*
 * Specification returning UnidadeMedidaValidation.UnidadeMedidaValidar for the product's
 * UnidadeMedida. The accepted units are defined entirely by that validator.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Validation.Produtos;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirUnidadeMedidaValidaSpecification : ISpecification<Produto>
    {
        public bool IsSatisfiedBy(Produto produto)
        {
            return UnidadeMedidaValidation.UnidadeMedidaValidar(produto.UnidadeMedida);
        }
    }
}
