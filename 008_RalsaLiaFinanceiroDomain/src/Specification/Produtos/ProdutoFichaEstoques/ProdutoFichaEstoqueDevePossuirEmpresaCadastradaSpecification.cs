/*
 * Passes a stock-ledger entry only when the company repository returns a company for the entry's
 * EmpresaId. The inclusion validator uses it as one of its two registration checks.
 */
using DomainValidation.Interfaces.Specification;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas;

namespace RalsaLia.Financeiro.Domain.Specification.Produtos.ProdutoFichaEstoques
{
    public class ProdutoFichaEstoqueDevePossuirEmpresaCadastradaSpecification : ISpecification<ProdutoFichaEstoque>
    {
        private readonly IEmpresaRepository _empresaRepository;

        public ProdutoFichaEstoqueDevePossuirEmpresaCadastradaSpecification(IEmpresaRepository empresaRepository)
        {
            _empresaRepository = empresaRepository;
        }

        public bool IsSatisfiedBy(ProdutoFichaEstoque produtoFichaEstoque)
        {
            // A null lookup result is the only failing case. The company found is not inspected
            // further, and each evaluation costs one repository query.
            var empresa = _empresaRepository.ObterPorId(produtoFichaEstoque.EmpresaId);

            if (empresa == null)
            {
                return false;
            }

            return true;
        }
    }
}
