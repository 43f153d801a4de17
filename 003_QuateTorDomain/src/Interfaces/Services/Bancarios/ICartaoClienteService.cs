/*
 * Declares CartaoCliente operations keyed by int ids. Incluir returns the card, and Desativar,
 * Excluir and ExcluirTodos are void. Reads go by id, by id among active cards, or as lists
 * filtered by active state and empresa.
 */
using QuateTor.Domain.Entities.Bancarios;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Bancarios
{
    public interface ICartaoClienteService
    {
        CartaoCliente Incluir(CartaoCliente cartaoCliente);

        void Alterar(CartaoCliente cartaoCliente);

        void Desativar(int cartaoClienteId);

        void Excluir(int cartaoClienteId);

        void ExcluirTodos();

        CartaoCliente ObterPorId(int cartaoClienteId);

        CartaoCliente ObterPorIdAtivo(int cartaoClienteId);

        IEnumerable<CartaoCliente> ObterTodosAtivosPorEmpresa(int empresaId);

        IEnumerable<CartaoCliente> ObterTodosAtivos();

        IEnumerable<CartaoCliente> ObterTodosPorEmpresa(int empresaId);

        IEnumerable<CartaoCliente> ObterTodos();
    }
}
