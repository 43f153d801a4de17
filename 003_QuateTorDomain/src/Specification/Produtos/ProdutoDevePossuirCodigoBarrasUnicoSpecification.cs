/*
 * Specification that a filled CodigoBarras is not already stored, checked by a repository lookup
 * on that value. A product with no CodigoBarras passes without a query.
 */
using System;
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoDevePossuirCodigoBarrasUnicoSpecification : ISpecification<Produto>
    {
        private readonly IProdutoRepository _produtoRepository;

        public ProdutoDevePossuirCodigoBarrasUnicoSpecification(IProdutoRepository produtoRepository)
        {
            _produtoRepository = produtoRepository;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            // Null and empty skip the lookup, so many products may share a missing CodigoBarras.
            // Whitespace-only values still reach the repository.
            if (String.IsNullOrEmpty(produto.CodigoBarras))
            {
                return true;
            }

            // Any match fails, including the product's own stored row.
            return _produtoRepository.ObterPorCodigoBarras(produto.CodigoBarras) == null;
        }
    }
}
