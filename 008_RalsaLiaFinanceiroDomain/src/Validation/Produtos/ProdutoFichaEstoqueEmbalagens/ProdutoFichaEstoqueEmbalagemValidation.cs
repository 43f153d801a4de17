/*
 * Groups the two field checks for a packaging line of a stock entry: factor and quantity must each
 * be greater than zero. Neither rule takes a repository, so running this validator needs no
 * database access.
 */
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using DomainValidation.Validation;
using DomainValidation.Interfaces.Validation;
using RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoqueEmbalagens;

namespace RalsaLia.Financeiro.Domain.Validation.Produtos.ProdutoFichaEstoqueEmbalagens
{
    public class ProdutoFichaEstoqueEmbalagemValidation : Validator<ProdutoFichaEstoqueEmbalagem>
    {
        public ProdutoFichaEstoqueEmbalagemValidation()
        {
            var fatorMaiorQueZero = new ProdutoFichaEstoqueEmbalagemDevePossuirFavorMaiorQueZeroSpecification();
            var quantidadeMaiorQueZero = new ProdutoFichaEstoqueEmbalagemDevePossuirQuantidadeMaiorQueZeroSpecification();

            // Each check is registered under its own key, so an entry with both factor and
            // quantity at zero can yield two separate messages.
            Add("fatorMaiorQueZero", new Rule<ProdutoFichaEstoqueEmbalagem>(fatorMaiorQueZero, "Fator da embalagem de ser maior que zero!"));
            Add("quantidadeMaiorQueZero", new Rule<ProdutoFichaEstoqueEmbalagem>(quantidadeMaiorQueZero, "Quantidade da embalagem de ser maior que zero!"));
        }
    }
}
