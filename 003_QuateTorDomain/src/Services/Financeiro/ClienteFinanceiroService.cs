/*
 * Read-only access to client records through the injected financial client repository: one lookup
 * by id and one full listing, each returned exactly as the repository gives it, with no checks or
 * mapping here.
 */
using QuateTor.Domain.Entities.Clientes;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Financeiro
{
    public class ClienteFinanceiroService : IClienteFinanceiroService
    {
        private readonly IClienteFinanceiroRepository _clienteFinanceiroRepository;

        public ClienteFinanceiroService(IClienteFinanceiroRepository clienteFinanceiroRepository)
        {
            _clienteFinanceiroRepository = clienteFinanceiroRepository;
        }

        /// <summary>
        /// The parameter named ObterPorId is the client id and is forwarded unchanged.
        /// </summary>
        public Cliente ObterPorId(int ObterPorId)
        {
            return _clienteFinanceiroRepository.ObterPorId(ObterPorId);
        }

        public IEnumerable<Cliente> ObterTodos()
        {
            return _clienteFinanceiroRepository.ObterTodos();
        }
    }
}
