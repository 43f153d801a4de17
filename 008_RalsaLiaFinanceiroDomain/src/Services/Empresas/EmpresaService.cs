/*
 * Domain service for companies that passes each read call straight to the injected company
 * repository, and releases that repository in Dispose.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Empresas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Empresas;

namespace RalsaLia.Financeiro.Domain.Services.Empresas
{
    public class EmpresaService : IEmpresaService
    {
        private readonly IEmpresaRepository _empresaRepository;

        public EmpresaService(IEmpresaRepository empresaRepository)
        {
            _empresaRepository = empresaRepository;
        }

        public Empresa ObterPorId(int empresaId)
        {
            return _empresaRepository.ObterPorId(empresaId);
        }

        public IEnumerable<Empresa> ObterTodas()
        {
            return _empresaRepository.ObterTodas();
        }

        /// <summary>
        /// After this call the wrapped repository is disposed as well; the service holds nothing
        /// else to release.
        /// </summary>
        public void Dispose()
        {
            _empresaRepository.Dispose();
        }
    }
}
