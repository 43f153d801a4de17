/*
 * Declares data access for Usuario records with lookups by id, email and login; it extends
 * IDisposable, and ObterTodos defaults apenasAtivos to true.
 */
using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Repository
{
    public interface IUsuarioRepository : IDisposable
    {
        Usuario Incluir(Usuario obj);
        void Atualizar(Usuario obj);
        Usuario ObterPorId(int id);
        Usuario ObterPorEmail(string email);
        Usuario ObterPorLogin(string login);
        IEnumerable<Usuario> ObterTodos(bool apenasAtivos = true);
    }
}
