/*
 * Builds the second-stage validator that the stock-ledger service runs before saving an entry. It
 * checks against the repositories that the entry's company and product are registered.
 */
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using DomainValidation.Validation;
using DomainValidation.Interfaces.Validation;
using RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques;
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;

namespace RalsaLia.Financeiro.Domain.Validation.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueAptoParaInclusaoValidation : Validator<ProdutoFichaEstoque>
    {
        public ProdutoFichaEstoqueAptoParaInclusaoValidation(IEmpresaRepository empresaRepository, IProdutoRepository produtoRepository)
        {
            // Each specification keeps the repository it receives, so the validator must be built
            // with usable repositories. A full validation issues one company query and one product
            // query.
            var empresaCadastradaSpec = new ProdutoFichaEstoqueDevePossuirEmpresaCadastradaSpecification(empresaRepository);
            var produtoCadastradoSpec = new ProdutoFichaEstoqueDevePossuirProdutoCadastradoSpecification(produtoRepository);

            Add("empresaCadastrada", new Rule<ProdutoFichaEstoque>(empresaCadastradaSpec, "Empresa não cadastrada !"));
            Add("produtoCadastrado", new Rule<ProdutoFichaEstoque>(produtoCadastradoSpec, "Produto não cadastrado !"));
        }
    }
}
