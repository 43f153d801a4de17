using System.Collections.Generic;
using QuateTor.Domain.Entities.Clientes;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Data access for customers. ObterPorId and Excluir take a long key, while
    /// IClienteFinanceiroRepository.ObterPorId takes an int, so a customer id must fit in an int to
    /// be looked up on both sides. IncluirMuitosClientes takes gerarIdAutomatico, so a caller that
    /// passes false must supply the ids itself. ObterPorCodigo, ObterPorCnpj and ObterPorCpf return
    /// one customer, while the name lookups return a sequence.
    /// </summary>
    public interface IClienteRepository
    {
        /// <summary>
        /// Incluir um novo cliente
        /// </summary>
        Cliente Incluir(Cliente cliente);

        /// <summary>
        /// Alterar um cliente
        /// </summary>
        void Alterar(Cliente cliente);

        /// <summary>
        /// Excluir um cliente
        /// </summary>
        void Excluir(long clienteId);

        /// <summary>
        /// Incluir muitos cliente de uma vez 
        /// </summary>
        IEnumerable<Cliente> IncluirMuitosClientes(IEnumerable<Cliente> clientes, bool gerarIdAutomatico);

        /// <summary>
        /// Alterar muitos clientes de uma vez
        /// </summary>
        void AlterarMuitosClientes(IEnumerable<Cliente> clientes);

        /// <summary>
        /// Excluir muitos clientes de uma vez
        /// </summary>
        void ExcluirMuitos(IEnumerable<Cliente> clientes);

        /// <summary>
        /// Excluir todos
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter um cliente pelo <see cref="ClienteId"/>
        /// </summary>
        Cliente ObterPorId(long clienteId);

        /// <summary>
        /// Obter todos os clientes
        /// </summary>
        IEnumerable<Cliente> ObterTodos();

        /// <summary>
        /// Obter um cliente pelo <see cref="Codigo"/>
        /// </summary>
        Cliente ObterPorCodigo(string codigo);

        /// <summary>
        /// Obter clientes por nome fantasia
        /// </summary>
        IEnumerable<Cliente> ObterPorNomeFantasia(string nomeFantasia);

        /// <summary>
        /// Obter clientes por razão social
        /// </summary>
        IEnumerable<Cliente> ObterPorRazaoSocial(string razaoSocial);

        /// <summary>
        /// Obter um cliente pelo <see cref="Cnpj"/>
        /// </summary>
        Cliente ObterPorCnpj(string cnpj);

        /// <summary>
        /// Obter um cliente pelo <see cref="Cpf"/>
        /// </summary>
        Cliente ObterPorCpf(string cpf);
    }
}
