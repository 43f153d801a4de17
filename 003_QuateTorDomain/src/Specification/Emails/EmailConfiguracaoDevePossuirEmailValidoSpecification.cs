/*
 * Requires EmailConfiguracao.Email to be present and well formed. StringValidacao.StringEstaVazia
 * rejects empty values first, and only a non-empty value goes on to EmailValidation.ValidarEmail.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Email;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Emails
{
    public class EmailConfiguracaoDevePossuirEmailValidoSpecification : ISpecification<EmailConfiguracao>
    {
        public bool IsSatisfiedBy(EmailConfiguracao emailConfiguracao)
        {
            // Unlike the optional Cliente email checks, an empty address here fails rather than
            // passes.
            if (StringValidacao.StringEstaVazia(emailConfiguracao.Email))
            {
                return false;
            }
            else
            {
                return EmailValidation.ValidarEmail(emailConfiguracao.Email);
            }
        }
    }
}
