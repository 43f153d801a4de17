/*
 * Domain service for employee/salesperson records. It delegates each call to the injected
 * repository: lookup by code, lookup by company and id, and the full listing. Dispose passes
 * through to the repository.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Funcionarios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Funcionarios;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Funcionarios;

namespace RalsaLia.Financeiro.Domain.Services.Funcionarios
{
    public class FuncionarioVendedorService : IFuncionarioVendedorService
    {
        private readonly IFuncionarioVendedorRepository _funcionarioVendedorRepository;

        public FuncionarioVendedorService(IFuncionarioVendedorRepository funcionarioVendedorRepository)
        {
            _funcionarioVendedorRepository = funcionarioVendedorRepository;
        }

        public FuncionarioVendedor ObterPorCodigo(int codigo)
        {
            return _funcionarioVendedorRepository.ObterPorCodigo(codigo);
        }

        /// <summary>
        /// Mind the argument order: the company id comes first and the record id second, the
        /// reverse of CartaoService.ObterPorId. The same order is passed to the repository.
        /// </summary>
        public FuncionarioVendedor ObterPorId(int empresaId, int funcionarioVendedorId)
        {
            return _funcionarioVendedorRepository.ObterPorId(empresaId, funcionarioVendedorId);
        }

        public IEnumerable<FuncionarioVendedor> ObterTodas()
        {
            return _funcionarioVendedorRepository.ObterTodas();
        }

        public void Dispose()
        {
           _funcionarioVendedorRepository.Dispose();
        }
    }
}
