/*
 * Passes a stock-ledger entry only when the product repository finds a product for the entry's
 * product id and product group id together.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueDevePossuirProdutoCadastradoSpecification : ISpecification<ProdutoFichaEstoque>
    {
        private readonly IProdutoRepository _produtoRepository;

        public ProdutoFichaEstoqueDevePossuirProdutoCadastradoSpecification(IProdutoRepository produtoRepository)
        {
            _produtoRepository = produtoRepository;
        }

        public bool IsSatisfiedBy(ProdutoFichaEstoque produtoFichaEstoque)
        {
            // Both ids take part in the lookup, so a product id that exists only under another
            // group still fails. A null result means not registered.
            var produto = _produtoRepository.ObterPorIdEGrupoId(produtoFichaEstoque.ProdutoId, produtoFichaEstoque.ProdutoGrupoId);
            return produto != null;
        }
    }
}
