/*
 * Accepts a DiaMesEnvio from 1 to 10 inclusive. For example, 1 and 10 pass, while 0, 11 and any
 * negative value fail.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Emails
{
    public class EmailConfiguracaoDevePossuirDiaMesEnvioValidoSpecification : ISpecification<EmailConfiguracao>
    {
        public bool IsSatisfiedBy(EmailConfiguracao emailConfiguracao)
        {
            return emailConfiguracao.DiaMesEnvio > 0 && emailConfiguracao.DiaMesEnvio < 11;
        }
    }
}
