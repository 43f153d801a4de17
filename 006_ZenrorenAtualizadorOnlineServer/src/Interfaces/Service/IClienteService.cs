using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Service
{
    public interface IClienteService : IDisposable
    {
        Cliente Incluir(Cliente obj);
        /// <summary>
        /// Unlike the repository's Atualizar, this returns the client.
        /// </summary>
        Cliente Atualizar(Cliente obj);
        ClienteSistema IncluirClienteSistema(ClienteSistema obj);
        void AlterarClienteSistema(ClienteSistema obj);
        /// <summary>
        /// Moves the client system with this id onto the given release.
        /// </summary>
        void AlterarAtualizacaoDoSistema(long atualizacaoId, int clienteSistemaId);
        /// <summary>
        /// Faz a busca da chaveRegistroIndividual no BD e retorna a Versão do Sistema que o cliente tem
        /// </summary>
        /// <param name="chaveRegistroIndividual"></param>
        /// <returns></returns>
        ClienteSistema ObterPorChaveRegistroIndividual(string chaveRegistroIndividual);
        Cliente ObterPorId(int id);
        Cliente ObterPorCnpj(string cnpj);
        /// <summary>
        /// Active-only counterpart of ObterTodos.
        /// </summary>
        IEnumerable<Cliente> ObterTodosAtivos();
        IEnumerable<Cliente> ObterTodos();
        ClienteSistema ObterPorClienteSistemaId(int id);
    }
}
