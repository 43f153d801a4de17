/*
 * Checks the record type by converting it to text and parsing that text back as
 * ProdutoFichaEstoqueTipoRegistro. The rule fails only when that parse fails.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using System;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueDevePossuirTipoRegistroValidoSpecification : ISpecification<ProdutoFichaEstoque>
    {
        public bool IsSatisfiedBy(ProdutoFichaEstoque produtoFichaEstoque)
        {
            return Enum.TryParse(produtoFichaEstoque.TipoRegistro.ToString(), out ProdutoFichaEstoqueTipoRegistro tipoRegistro);
        }
    }
}
