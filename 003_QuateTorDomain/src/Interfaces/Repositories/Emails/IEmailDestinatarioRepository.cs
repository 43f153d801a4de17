using System.Collections.Generic;
using QuateTor.Domain.Entities.Emails.Destinatarios;

namespace QuateTor.Domain.Interfaces.Repositories.Emails
{
    /// <summary>
    /// Recipients and their addresses are stored separately. The overload that takes items adds
    /// addresses, and ExcluirTodosEmailsPorDestinatario removes them all, so replacing a list means
    /// deleting and then inserting. ObterPorEmail returns a single recipient.
    /// </summary>
    public interface IEmailDestinatarioRepository
    {
        /// <summary>
        /// Incluir um Destinatario
        /// </summary>
        EmailDestinatario Incluir(EmailDestinatario contador);

        /// <summary>
        /// Incluir muitos emails de um destinatario
        /// </summary>
        void Incluir(IEnumerable<EmailDestinatarioItem> contadorEmails);

        /// <summary>
        /// Alterar um Destinatario
        /// </summary>
        void Alterar(EmailDestinatario contador);

        /// <summary>
        /// Excluir um Destinatario
        /// </summary>
        void Excluir(int contadorId);

        /// <summary>
        /// Excluir todos os emais do destinatario
        /// </summary>
        void ExcluirTodosEmailsPorDestinatario(int destinatarioId);

        /// <summary>
        /// Obter um Destinatario pelo ID
        /// </summary>
        EmailDestinatario ObterPorId(int contadorId);

        /// <summary>
        /// Obter um E-mail Destinatario pelo nome que começa com
        /// </summary>
        IEnumerable<EmailDestinatario> ObterPorNome(string nome);

        /// <summary>
        /// Obter um e-mail Destinatario pelo email que começa com
        /// </summary>
        EmailDestinatario ObterPorEmail(string email);

        /// <summary>
        /// Obter todos os E-mail Destinatario
        /// </summary>
        IEnumerable<EmailDestinatario> ObterTodos();
    }
}
