/*
 * Read-only client access for the financial side: list all clients or fetch one by its integer id.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Clientes;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    public interface IClienteFinanceiroRepository
    {
        /// <summary>
        /// Obter todos os clientes
        /// </summary>
        IEnumerable<Cliente> ObterTodos();

        Cliente ObterPorId(int clienteId);
    }
}
