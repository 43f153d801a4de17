/*
 * Specification for the optional ReferenciaProduto. A blank value passes; otherwise it must
 * satisfy ReferenciaValidation and must not already be stored for any product.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Validation.Produtos;
using System;

namespace QuateTor.Domain.Specification.Produtos
{
    public class ProdutoPodePossuirReferenciaUnicaSpecification : ISpecification<Produto>
    {
        private readonly IProdutoRepository _produtoRepository;

        public ProdutoPodePossuirReferenciaUnicaSpecification(IProdutoRepository produtoRepository)
        {
            _produtoRepository = produtoRepository;
        }

        public bool IsSatisfiedBy(Produto produto)
        {
            if(String.IsNullOrEmpty(produto.ReferenciaProduto))
            {
                return true;
            }

            // The format check runs first, so a malformed reference fails without a repository
            // query.
            if (!ReferenciaValidation.ReferenciaValidar(produto.ReferenciaProduto))
            {
                return false;
            }

            // Any stored match fails, including the product's own row if it is already persisted.
            return _produtoRepository.ObterPorReferenciaProduto(produto.ReferenciaProduto) == null;
         
        }

    }
}
