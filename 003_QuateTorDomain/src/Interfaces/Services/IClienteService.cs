/*
 * Declares Cliente operations keyed by long ids, with single and bulk writes and ExcluirTodos.
 * Lookups by code, CNPJ or CPF return one cliente, while searches by nome fantasia or razão social
 * return sequences.
 */
using QuateTor.Domain.Entities.Clientes;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface IClienteService
    {
        Cliente Incluir(Cliente cliente);

        void Alterar(Cliente cliente);

        void Excluir(long clienteId);

        /// <summary>
        /// gerarIdAutomatico defaults to true when omitted. Unlike the other bulk calls, this one
        /// returns a Cliente sequence.
        /// </summary>
        IEnumerable<Cliente> IncluirMuitosClientes(IEnumerable<Cliente> clientes, bool gerarIdAutomatico = true);

        void AlterarMuitosClientes(IEnumerable<Cliente> clientes);

        void ExcluirMuitos(IEnumerable<Cliente> clientes);

        void ExcluirTodos();

        Cliente ObterPorId(long clienteId);

        IEnumerable<Cliente> ObterTodos();

        Cliente ObterPorCodigo(string codigo);

        IEnumerable<Cliente> ObterPorNomeFantasia(string nomeFantasia);

        IEnumerable<Cliente> ObterPorRazaoSocial(string razaoSocial);

        Cliente ObterPorCnpj(string cnpj);

        Cliente ObterPorCpf(string cpf);
    }
}
