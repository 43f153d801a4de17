using Zenroren.AtualizadorOnline.Server.Domain;
using System;
using System.Collections.Generic;

namespace Zenroren.AtualizadorOnline.Server.Interfaces.Service
{
    /// <summary>
    /// Não extende IDisposable porque estou chamando em outros service
    /// O correto é criar uma interface base e fazer todos chamarem IDisposable
    /// Como nesse caso só tenho um Unit Of Work com 2 métodos e tenho que implementa-los separadamente,
    /// Está assim mesmo, mas quando criar outros serviços será obrigado a utilizar a interface base
    /// </summary>
    public interface IUsuarioService
    {
        /// <summary>
        /// Callers that use this interface cannot dispose through it, since it does not extend
        /// IDisposable.
        /// </summary>
        Usuario Incluir(Usuario obj);
        Usuario Atualizar(Usuario obj);
        Usuario ObterPorId(int id);        
        Usuario ObterPorEmail(string email);
        Usuario ObterPorLogin(string login);
        IEnumerable<Usuario> ObterTodos();        
        IEnumerable<Usuario> ObterTodosAtivos();        
        /// <summary>
        /// Takes login and password together, and its Usuario result carries the permission level.
        /// </summary>
        Usuario Logar(string login, string senha);
    }
}
