using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Emails.Destinatarios;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Domain.Interfaces.Services.Emails;

namespace QuateTor.Domain.Services.Emails
{
    /// <summary>
    /// Manages recipients together with their list of e-mail addresses.
    /// </summary>
    public class EmailDestinatarioService : IEmailDestinatarioService
    {
        private readonly IEmailDestinatarioRepository _emailDestinatarioRepository;

        public EmailDestinatarioService(IEmailDestinatarioRepository emailDestinatarioRepository)
        {
            _emailDestinatarioRepository = emailDestinatarioRepository;
        }

        public EmailDestinatario Incluir(EmailDestinatario contador)
        {
            var destinatario = _emailDestinatarioRepository.Incluir(contador);

            // Items receive the identifier returned by the repository, since the one on the
            // incoming object may not be set before insertion.
            foreach (var item in destinatario.Emails)
            {
                item.EmailDestinatarioId = destinatario.DestinatarioId;
            }

            // Replaces the whole e-mail list for this recipient: existing addresses are deleted
            // before the new ones are inserted.
            if (destinatario.Emails != null && !destinatario.Emails.Any())
            {
                _emailDestinatarioRepository.ExcluirTodosEmailsPorDestinatario(destinatario.DestinatarioId);
            }
            Incluir(destinatario.Emails);

            return destinatario;
        }

        public void Alterar(EmailDestinatario emailDestinatario)
        {
            _emailDestinatarioRepository.Alterar(emailDestinatario);

            // Alterar rewrites every e-mail of the recipient through the same delete-then-insert
            // path.
            foreach (var item in emailDestinatario.Emails)
            {
                item.EmailDestinatarioId = emailDestinatario.DestinatarioId;
            }
            if (emailDestinatario.Emails != null && !emailDestinatario.Emails.Any())
            {
                _emailDestinatarioRepository.ExcluirTodosEmailsPorDestinatario(emailDestinatario.DestinatarioId);
            }
            Incluir(emailDestinatario.Emails);
        }

        public void Excluir(int contadorId)
        {
            _emailDestinatarioRepository.Excluir(contadorId);
        }

        private void Incluir(IEnumerable<EmailDestinatarioItem> destinatarioEmails)
        {
            // A null list leaves the stored e-mails untouched; an empty list is cleared by the caller.
            if (destinatarioEmails == null || !destinatarioEmails.Any())
            {
                return;
            }
            // The recipient id is read from the first item, so all items must share it.
            var emailDestinatarioId = destinatarioEmails.FirstOrDefault().EmailDestinatarioId;

            _emailDestinatarioRepository.ExcluirTodosEmailsPorDestinatario(emailDestinatarioId);
            _emailDestinatarioRepository.Incluir(destinatarioEmails);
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
