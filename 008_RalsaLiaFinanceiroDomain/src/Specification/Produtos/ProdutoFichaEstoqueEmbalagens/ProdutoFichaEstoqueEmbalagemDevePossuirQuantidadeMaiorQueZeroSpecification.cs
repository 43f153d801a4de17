/*
 * Passes a packaging line only when its quantity is strictly positive; zero or a negative quantity
 * fails the quantidadeMaiorQueZero rule.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoqueEmbalagens
{
    public class ProdutoFichaEstoqueEmbalagemDevePossuirQuantidadeMaiorQueZeroSpecification : ISpecification<ProdutoFichaEstoqueEmbalagem>
    {
        public bool IsSatisfiedBy(ProdutoFichaEstoqueEmbalagem produtoFichaEstoqueEmbalagem)
        {
            return produtoFichaEstoqueEmbalagem.Quantidade > 0;
        }
    }
}
