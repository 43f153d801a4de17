/*
 * Domain service for suppliers and customers that forwards most calls to the supplier/customer
 * repository. Inclusion is the one step with extra work: it first loads the company by id through
 * the company repository, then hands the company entity, not the id, to the repository's insert.
 * Lookups by code, id, CNPJ and CPF, and the full listing, are plain pass-throughs.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Empresas;
using RalsaLia.Financeiro.Domain.Domain.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.FornecedoresClientes;
using RalsaLia.Financeiro.Domain.Interfaces.Services.FornecedoresClientes;

namespace RalsaLia.Financeiro.Domain.Services.FornecedoresClientes
{
    public class ForncedorClienteService : IFornecedorClienteService
    {
        private readonly IFornecedorClienteRepository _fornecedorClienteRepository;
        /// <summary>
        /// Used by Incluir to turn the company id into a company entity.
        /// </summary>
        private readonly IEmpresaRepository _empresaRepository;

        public ForncedorClienteService(IFornecedorClienteRepository fornecedorClienteRepository, IEmpresaRepository empresaRepository)
        {
            _fornecedorClienteRepository = fornecedorClienteRepository;
            _empresaRepository = empresaRepository;
        }

        public FornecedorCliente Incluir(FornecedorCliente fornecedorCliente, int empresaId)
        {
            // The company is loaded before the insert, and whatever ObterPorId returns for the id
            // is passed on to the repository unchanged.
            var empresa = _empresaRepository.ObterPorId(empresaId);
            return _fornecedorClienteRepository.Incluir(fornecedorCliente, empresa);
        }

        public void Alterar(FornecedorCliente fornecedorCliente)
        {
            _fornecedorClienteRepository.Alterar(fornecedorCliente);
        }

        public void Excluir(int clienteId)
        {
            _fornecedorClienteRepository.Excluir(clienteId);
        }

        public FornecedorCliente ObterPorCodigo(int codigo)
        {
            return _fornecedorClienteRepository.ObterPorCodigo(codigo);
        }

        public FornecedorCliente ObterPorId(int fornecedorClienteId)
        {
            return _fornecedorClienteRepository.ObterPorId(fornecedorClienteId);
        }

        /// <summary>
        /// The CNPJ and CPF strings are handed over as given, with no formatting or validation
        /// here.
        /// </summary>
        public FornecedorCliente ObterPorCnpj(string cnpj)
        {
            return _fornecedorClienteRepository.ObterPorCnpj(cnpj);
        }

        public FornecedorCliente ObterPorCpf(string cpf)
        {
            return _fornecedorClienteRepository.ObterPorCpf(cpf);
        }

        public IEnumerable<FornecedorCliente> ObterTodas()
        {
            return _fornecedorClienteRepository.ObterTodas();
        }

        public void Dispose()
        {
            _fornecedorClienteRepository.Dispose();
        }
    }
}
