/*
 * Declares EmailDestinatario storage keyed by int ids. ObterPorNome returns a sequence, while
 * ObterPorEmail returns a single recipient.
 */
using QuateTor.Domain.Entities.Emails.Destinatarios;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Emails
{
    public interface IEmailDestinatarioService
    {
        EmailDestinatario Incluir(EmailDestinatario contador);

        void Alterar(EmailDestinatario contador);

        void Excluir(int contadorId);

        EmailDestinatario ObterPorId( int contadorId);

        IEnumerable<EmailDestinatario> ObterPorNome(string nome);

        EmailDestinatario ObterPorEmail(string email);

        IEnumerable<EmailDestinatario> ObterTodos();
    }
}
