/*
 * Checks the origin value by converting it to text and parsing that text back as
 * ProdutoFichaEstoqueOrigemRegistro. The rule fails only when that parse fails.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using System;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueDevePossuirOrigemReistroValidaSpecification : ISpecification<ProdutoFichaEstoque>
    {
        public bool IsSatisfiedBy(ProdutoFichaEstoque produtoFichaEstoque)
        {
            return Enum.TryParse(produtoFichaEstoque.OrigemRegistro.ToString(), out ProdutoFichaEstoqueOrigemRegistro origemRegistro);
        }
    }
}
