/*
 * Manages Cliente records. Incluir and Alterar validate the client and each of its addresses
 * before touching the repository, and they make sure at least one address is present. Every other
 * member, including bulk insert, update and delete, forwards directly to IClienteRepository.
 */
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class ClienteService : IClienteService
    {
        private readonly IClienteRepository _clienteRepository;

        public ClienteService(IClienteRepository clienteRepository)
        {
            _clienteRepository = clienteRepository;
        }

        /// <summary>
        /// A failed check on the client or on any address returns the caller's object unsaved, with
        /// no exception. Callers must inspect its validation state rather than assume it was
        /// persisted. On success the repository's returned instance is passed back.
        /// </summary>
        public Cliente Incluir(Cliente cliente)
        {
            if (!cliente.IsValid())
            {
                return cliente;
            }

            foreach (var endereco in cliente.Enderecos)
            {
                if (!endereco.IsValid())
                {
                    return cliente;
                }
            }

            // This runs after the address loop, so the blank address added here is never
            // validated. A client with no addresses is stored with one empty ClienteEndereco.
            if (cliente.Enderecos.Count == 0)
            {
                cliente.Enderecos.Add(new ClienteEndereco());
            }

            return _clienteRepository.Incluir(cliente);
        }

        /// <summary>
        /// Applies the same checks and blank-address rule as Incluir, but an invalid client is
        /// dropped silently because the method returns nothing.
        /// </summary>
        public void Alterar(Cliente cliente)
        {
            if (!cliente.IsValid())
            {
                return;
            }

            foreach (var endereco in cliente.Enderecos)
            {
                if (!endereco.IsValid())
                {
                    return;
                }
            }

            if (cliente.Enderecos.Count == 0)
            {
                cliente.Enderecos.Add(new ClienteEndereco());
            }

            _clienteRepository.Alterar(cliente);
        }

        public void Excluir(long clienteId)
        {
            _clienteRepository.Excluir(clienteId);
        }

        public IEnumerable<Cliente> ObterPorNomeFantasia(string nomeFantasia)
        {
            return _clienteRepository.ObterPorNomeFantasia(nomeFantasia);
        }

        public Cliente ObterPorCodigo(string codigo)
        {
            return _clienteRepository.ObterPorCodigo(codigo);
        }

        public Cliente ObterPorId(long clienteId)
        {
            return _clienteRepository.ObterPorId(clienteId);
        }

        public IEnumerable<Cliente> ObterPorRazaoSocial(string razaoSocial)
        {
            return _clienteRepository.ObterPorRazaoSocial(razaoSocial);
        }

        public IEnumerable<Cliente> ObterTodos()
        {
            return _clienteRepository.ObterTodos();
        }


        public Cliente ObterPorCnpj(string cnpj)
        {
            return _clienteRepository.ObterPorCnpj(cnpj);
        }

        public Cliente ObterPorCpf(string cpf)
        {
            return _clienteRepository.ObterPorCpf(cpf);
        }

        public void ExcluirMuitos(IEnumerable<Cliente> clientes)
        {
            _clienteRepository.ExcluirMuitos(clientes);
        }

        public void ExcluirTodos()
        {
            _clienteRepository.ExcluirTodos();
        }

        /// <summary>
        /// gerarIdAutomatico defaults to true and is forwarded unchanged; the repository decides
        /// how ids are produced.
        /// </summary>
        public IEnumerable<Cliente> IncluirMuitosClientes(IEnumerable<Cliente> clientes, bool gerarIdAutomatico = true)
        {
            return _clienteRepository.IncluirMuitosClientes(clientes, gerarIdAutomatico);
        }

        public void AlterarMuitosClientes(IEnumerable<Cliente> clientes)
        {
            _clienteRepository.AlterarMuitosClientes(clientes);
        }

    }
}
