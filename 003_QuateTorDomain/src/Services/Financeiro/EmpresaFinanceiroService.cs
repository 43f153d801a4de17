using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Financeiro
{
    /// <summary>
    /// Reads companies from the finance system, by id or all at once.
    /// </summary>
    public class EmpresaFinanceiroService : IEmpresaFinanceiroService
    {
        private readonly IEmpresaFinanceiroRepository _empresaFinanceiroRepository;

        public EmpresaFinanceiroService(IEmpresaFinanceiroRepository empresaFinanceiroRepository)
        {
            _empresaFinanceiroRepository = empresaFinanceiroRepository;
        }

        public Empresa ObterPorId(int empresaId)
        {
            return _empresaFinanceiroRepository.ObterPorId(empresaId);
        }

        public IEnumerable<Empresa> ObterTodos()
        {
            return _empresaFinanceiroRepository.ObterTodos();
        }
    }
}
