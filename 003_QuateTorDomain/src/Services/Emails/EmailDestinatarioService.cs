/*
 * Persists e-mail recipients together with their child list of addresses. After inserting or
 * updating a recipient, the service stamps each address with the recipient's id and then rewrites
 * the stored addresses from the in-memory list. The repository handles both the recipient and the
 * address rows.
 */
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Emails.Destinatarios;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Domain.Interfaces.Services.Emails;

namespace QuateTor.Domain.Services.Emails
{
    public class EmailDestinatarioService : IEmailDestinatarioService
    {
        private readonly IEmailDestinatarioRepository _emailDestinatarioRepository;

        public EmailDestinatarioService(IEmailDestinatarioRepository emailDestinatarioRepository)
        {
            _emailDestinatarioRepository = emailDestinatarioRepository;
        }

        /// <summary>
        /// The id is read from the object the repository returns, so that object must carry the
        /// generated DestinatarioId and the Emails list.
        /// </summary>
        public EmailDestinatario Incluir(EmailDestinatario contador)
        {
            var destinatario = _emailDestinatarioRepository.Incluir(contador);

            foreach (var item in destinatario.Emails)
            {
                item.EmailDestinatarioId = destinatario.DestinatarioId;
            }

            SubstituirEmails(destinatario);

            return destinatario;
        }

        /// <summary>
        /// Uses the DestinatarioId already set on the incoming object to link and replace its
        /// addresses.
        /// </summary>
        public void Alterar(EmailDestinatario emailDestinatario)
        {
            _emailDestinatarioRepository.Alterar(emailDestinatario);

            foreach (var item in emailDestinatario.Emails)
            {
                item.EmailDestinatarioId = emailDestinatario.DestinatarioId;
            }
            SubstituirEmails(emailDestinatario);
        }

        /// <summary>
        /// Calls only the repository's Excluir and does not replace any addresses here.
        /// </summary>
        public void Excluir(int contadorId)
        {
            _emailDestinatarioRepository.Excluir(contadorId);
        }

        /// <summary>
        /// Deletes the recipient's stored e-mails and inserts its list, so an empty list clears
        /// them.
        /// </summary>
        private void SubstituirEmails(EmailDestinatario destinatario)
        {
            // The delete must run before the insert, or the stored addresses would be duplicated.
            _emailDestinatarioRepository.ExcluirTodosEmailsPorDestinatario(destinatario.DestinatarioId);
            // Skips the insert call when the list is empty.
            if (destinatario.Emails.Any())
                _emailDestinatarioRepository.Incluir(destinatario.Emails);
        }

        public EmailDestinatario ObterPorEmail(string email)
        {
            return _emailDestinatarioRepository.ObterPorEmail(email);
        }

        public EmailDestinatario ObterPorId(int contadorId)
        {
            return _emailDestinatarioRepository.ObterPorId(contadorId);
        }

        public IEnumerable<EmailDestinatario> ObterPorNome(string nome)
        {
            return _emailDestinatarioRepository.ObterPorNome(nome);
        }

        public IEnumerable<EmailDestinatario> ObterTodos()
        {
            return _emailDestinatarioRepository.ObterTodos();
        }
    }
}
