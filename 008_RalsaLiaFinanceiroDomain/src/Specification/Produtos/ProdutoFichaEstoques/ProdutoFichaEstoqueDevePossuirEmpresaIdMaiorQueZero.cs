/*
 * Passes only when the entry's EmpresaId is above zero; zero and negative ids fail with the
 * "Empresa inválida" message.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueDevePossuirEmpresaIdMaiorQueZero : ISpecification<ProdutoFichaEstoque>
    {
        public bool IsSatisfiedBy(ProdutoFichaEstoque produtoFichaEstoque)
        {
            return produtoFichaEstoque.EmpresaId > 0;
        }
    }
}
