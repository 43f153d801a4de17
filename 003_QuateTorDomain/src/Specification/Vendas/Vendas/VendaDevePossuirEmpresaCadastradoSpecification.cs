/*
 * Requires the sale's company to exist in storage: it looks up venda.Empresa.EmpresaId through the
 * injected IEmpresaRepository and passes only when ObterPorId returns a non-null result, so each
 * call makes a repository lookup.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;
    using Interfaces.Repositories;

    public class VendaDevePossuirEmpresaCadastradoSpecification : ISpecification<Venda>
    {
        private readonly IEmpresaRepository _empresaRepository;

        public VendaDevePossuirEmpresaCadastradoSpecification(IEmpresaRepository empresaRepository)
        {
            _empresaRepository = empresaRepository;
        }

        public bool IsSatisfiedBy(Venda venda)
        {
            return _empresaRepository.ObterPorId(venda.Empresa.EmpresaId) != null;
        }
    }
}
