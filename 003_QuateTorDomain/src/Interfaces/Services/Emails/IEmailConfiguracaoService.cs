/*
 * Declares EmailConfiguracao storage keyed by int ids. Incluir returns the configuration, Alterar
 * and Excluir are void, and reads go by id or as a full list.
 */
using QuateTor.Domain.Entities.Emails;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Emails
{
    public interface IEmailConfiguracaoService
    {
        EmailConfiguracao Incluir(EmailConfiguracao emailConfiguracao);

        void Alterar(EmailConfiguracao emailConfiguracao);

        void Excluir(int emailConfiguracaoId);

        EmailConfiguracao ObterPorId(int EmailConfiguracaoId);

        IEnumerable<EmailConfiguracao> ObterTodos();
    }
}
