/*
 * Passes a packaging line only when its factor is strictly positive, so zero or a negative factor
 * fails the fatorMaiorQueZero rule.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoqueEmbalagens
{
    public class ProdutoFichaEstoqueEmbalagemDevePossuirFavorMaiorQueZeroSpecification : ISpecification<ProdutoFichaEstoqueEmbalagem>
    {
        public bool IsSatisfiedBy(ProdutoFichaEstoqueEmbalagem produtoFichaEstoqueEmbalagem)
        {
            return produtoFichaEstoqueEmbalagem.Fator > 0;
        }
    }
}
