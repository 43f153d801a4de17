/*
 * Passes only when ProdutoId is above zero; zero or negative ids fail the produtoIdMaiorQueZero
 * rule of the field-level validator.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueDevePossuirProdutoIdMaiorQueZeroSpecification : ISpecification<ProdutoFichaEstoque>
    {
        public bool IsSatisfiedBy(ProdutoFichaEstoque produtoFichaEstoque)
        {
            return produtoFichaEstoque.ProdutoId > 0;
        }
    }
}
