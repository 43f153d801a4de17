/*
 * Passes client and client-system operations straight through to one client repository, which it
 * owns and disposes. Clients and their systems are written by separate calls, so
 * ClienteServService stores or updates the client first and then sets it on the ClienteSistema it
 * stores.
 */
using System.Collections.Generic;
using Zenroren.AtualizadorOnline.Server.Domain;
using Zenroren.AtualizadorOnline.Server.Interfaces.Repository;
using Zenroren.AtualizadorOnline.Server.Interfaces.Service;

namespace Zenroren.AtualizadorOnline.Server.Services
{
    /// <summary>
    /// The update server's clients and their registered systems, over the client repository.
    /// </summary>
    public class ClienteService : IClienteService
    {
        private readonly IClienteRepository _clienteRepository;

        public ClienteService(IClienteRepository clienteRepository)
        {
            _clienteRepository = clienteRepository;
        }

        public Cliente Incluir(Cliente obj)
        {
            return _clienteRepository.Incluir(obj);
        }

        /// <summary>
        /// The repository's result, if any, is not used; the caller gets back the very object it
        /// passed in, with nothing reloaded.
        /// </summary>
        public Cliente Atualizar(Cliente obj)
        {
            _clienteRepository.Atualizar(obj);
            return obj;
        }

        public ClienteSistema IncluirClienteSistema(ClienteSistema obj)
        {
            return _clienteRepository.IncluirClienteSistema(obj);
        }

        public void AlterarClienteSistema(ClienteSistema obj)
        {
            _clienteRepository.AlterarClienteSistema(obj);
        }

        public void AlterarAtualizacaoDoSistema(long atualizacaoId, int clienteSistemaId)
        {
            _clienteRepository.AlterarAtualizacaoDoSistema(atualizacaoId, clienteSistemaId);
        }

        public ClienteSistema ObterPorChaveRegistroIndividual(string chaveRegistroIndividual)
        {
            return _clienteRepository.ObterPorChaveRegistroIndividual(chaveRegistroIndividual);
        }

        public Cliente ObterPorId(int id)
        {
            return _clienteRepository.ObterPorId(id);
        }

        public Cliente ObterPorCnpj(string cnpj)
        {
            return _clienteRepository.ObterPorCnpj(cnpj);
        }

        /// <summary>
        /// Calls ObterTodos with its default argument, whereas ObterTodos below passes false, as in
        /// AtualizacaoService.
        /// </summary>
        public IEnumerable<Cliente> ObterTodosAtivos()
        {
            return _clienteRepository.ObterTodos();
        }

        public IEnumerable<Cliente> ObterTodos()
        {
            return _clienteRepository.ObterTodos(false);
        }

        public ClienteSistema ObterPorClienteSistemaId(int id)
        {
            return _clienteRepository.ObterPorClienteSistemaId(id);
        }

        /// <summary>
        /// The repository may be shared: ClienteServService also hands it to AtualizacaoService,
        /// whose Dispose does not touch it, so it is disposed here.
        /// </summary>
        public void Dispose()
        {
            _clienteRepository.Dispose();
        }
    }
}
