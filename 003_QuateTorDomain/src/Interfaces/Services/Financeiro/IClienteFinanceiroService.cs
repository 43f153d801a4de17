/*
 * Read-only Cliente access for the financial side: a full list, or one cliente by int id where
 * IClienteService uses long.
 */
using QuateTor.Domain.Entities.Clientes;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface IClienteFinanceiroService
    {
        IEnumerable<Cliente> ObterTodos();

        Cliente ObterPorId(int clienteId);
    }
}
