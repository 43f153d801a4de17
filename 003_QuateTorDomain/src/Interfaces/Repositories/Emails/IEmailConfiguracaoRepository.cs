using System.Collections.Generic;
using QuateTor.Domain.Entities.Emails;

namespace QuateTor.Domain.Interfaces.Repositories.Emails
{
    /// <summary>
    /// Data access for e-mail settings, keyed by int. Incluir returns nothing, so a caller needing
    /// the new id has to read it back.
    /// </summary>
    public interface IEmailConfiguracaoRepository
    {
        /// <summary>
        /// Incluir uma nova configuracao de email
        /// </summary>
        void Incluir(EmailConfiguracao emailConfiguracao);

        /// <summary>
        /// Alterar uma configuracao de email
        /// </summary>
        void Alterar(EmailConfiguracao emailConfiguracao);

        /// <summary>
        /// Excluir uma configuracao de email
        /// </summary>
        void Excluir(int emailConfiguracaoId);

        /// <summary>
        /// Obter uma configuracao de email pelo ID
        /// </summary>
        EmailConfiguracao ObterPorId(int EmailConfiguracaoId);

        IEnumerable<EmailConfiguracao> ObterTodos();
    }
}
