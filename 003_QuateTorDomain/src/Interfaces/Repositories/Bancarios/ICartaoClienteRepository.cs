using System.Collections.Generic;
using QuateTor.Domain.Entities.Bancarios;

namespace QuateTor.Domain.Interfaces.Repositories.Bancarios
{
    /// <summary>
    /// Customer cards can be deactivated or deleted. ObterPorIdAtivo is a separate lookup from
    /// ObterPorId that returns the card whether or not it is active. The list methods filter on the
    /// ativo flag.
    /// </summary>
    public interface ICartaoClienteRepository
    {
        /// <summary>
        /// Incluir um novo "CartaoCliente".
        /// </summary>
        CartaoCliente Incluir(CartaoCliente cartaoCliente);

        /// <summary>
        /// Alterar um "CartaoCliente"
        /// </summary>
        void Alterar(CartaoCliente cartaoCliente);

        /// <summary>
        /// Desativar um "CartaoCliente"
        /// </summary>
        void Desativar(int cartaoClienteId);

        /// <summary>
        /// Excluir um "CartaoCliente"
        /// </summary>
        void Excluir(int cartaoClienteId);

        /// <summary>
        /// Excluir todos os "CartaoCliente"
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter um "CartaoCliente" pelo ID
        /// </summary>
        CartaoCliente ObterPorId(int cartaoClienteId);

        /// <summary>
        /// Obter um "CartaoCliente" pelo id ativo ou não
        /// </summary>
        CartaoCliente ObterPorIdAtivo(int cartaoClienteId);

        /// <summary>
        /// Obter todos os "CartaoCliente por empresa"
        /// </summary>
        IEnumerable<CartaoCliente> ObterTodosPorEmpresa(bool ativo, int empresaId);

        /// <summary>
        /// Obter todos os "CartaoClientes"
        /// </summary>
        IEnumerable<CartaoCliente> ObterTodos(bool ativo);
    }
}
