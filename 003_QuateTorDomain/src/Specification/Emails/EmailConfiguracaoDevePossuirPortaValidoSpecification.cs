/*
 * Requires a non-empty Porta. It is held as text, and only its presence is checked, not whether it
 * parses as a number.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Emails
{
    public class EmailConfiguracaoDevePossuirPortaValidoSpecification : ISpecification<EmailConfiguracao>
    {
        public bool IsSatisfiedBy(EmailConfiguracao emailConfiguracao)
        {
            return !StringValidacao.StringEstaVazia(emailConfiguracao.Porta);
        }
    }
}
