/*
 * Thin service over the e-mail settings repository, which is injected through the constructor and
 * held for the object's lifetime. Alterar, Excluir, ObterPorId and ObterTodos pass straight to the
 * repository, while Incluir first asks the entity to validate itself.
 */
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Domain.Interfaces.Services.Emails;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Emails
{
    public class EmailConfiguracaoService : IEmailConfiguracaoService
    {
        private readonly IEmailConfiguracaoRepository _emailConfiguracaoRepository;
        public EmailConfiguracaoService(IEmailConfiguracaoRepository emailConfiguracaoRepository)
        {
            _emailConfiguracaoRepository = emailConfiguracaoRepository;
        }
        public void Alterar(EmailConfiguracao emailConfiguracao)
        {
            _emailConfiguracaoRepository.Alterar(emailConfiguracao);
        }

        public void Excluir(int emailConfiguracaoId)
        {
            _emailConfiguracaoRepository.Excluir(emailConfiguracaoId);
        }

        public EmailConfiguracao Incluir(EmailConfiguracao emailConfiguracao)
        {
            // An invalid entity is handed back unchanged and nothing is stored, so callers must
            // check IsValid on the result to tell success from rejection.
            if (!emailConfiguracao.IsValid())
                return emailConfiguracao;

            _emailConfiguracaoRepository.Incluir(emailConfiguracao);

            return emailConfiguracao;
        }

        public EmailConfiguracao ObterPorId(int EmailConfiguracaoId)
        {
            return _emailConfiguracaoRepository.ObterPorId(EmailConfiguracaoId);
        }

        public IEnumerable<EmailConfiguracao> ObterTodos()
        {
            return _emailConfiguracaoRepository.ObterTodos();
        }
    }
}
