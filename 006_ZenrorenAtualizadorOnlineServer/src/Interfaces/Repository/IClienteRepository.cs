/*
 * Declares data access for Cliente records and their ClienteSistema links; it extends IDisposable,
 * so whoever holds an instance must dispose it after use.
 */
using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Repository
{
    public interface IClienteRepository : IDisposable
    {
        Cliente Incluir(Cliente obj);
        void Atualizar(Cliente obj);
        ClienteSistema IncluirClienteSistema(ClienteSistema obj);
        void AlterarClienteSistema(ClienteSistema obj);
        /// <summary>
        /// Argument order is atualizacaoId then clienteSistemaId, and the update id is a long while
        /// the client-system id is an int.
        /// </summary>
        void AlterarAtualizacaoDoSistema(long atualizacaoId, int clienteSistemaId);
        ClienteSistema ObterPorChaveRegistroIndividual(string chaveRegistroIndividual);
        Cliente ObterPorId(int id);
        Cliente ObterPorCnpj(string cnpj);
        IEnumerable<Cliente> ObterTodos(bool apenasAtivos = true);
        ClienteSistema ObterPorClienteSistemaId(int id);
    }
}
