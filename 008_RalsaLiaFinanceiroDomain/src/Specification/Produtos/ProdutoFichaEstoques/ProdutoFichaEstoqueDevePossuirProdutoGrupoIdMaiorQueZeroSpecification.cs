/*
 * Passes only when ProdutoGrupoId is above zero. Unlike the other specifications, the class has no
 * access modifier, so it is internal to this assembly.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques
{
    class ProdutoFichaEstoqueDevePossuirProdutoGrupoIdMaiorQueZeroSpecification : ISpecification<ProdutoFichaEstoque>
    {
        public bool IsSatisfiedBy(ProdutoFichaEstoque produtoFichaEstoque)
        {
            return produtoFichaEstoque.ProdutoGrupoId > 0;
        }
    }
}
