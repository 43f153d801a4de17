/*
 * Requires a non-empty Texto by checking its ToString form with StringValidacao.StringEstaVazia. A
 * null Texto throws on ToString instead of returning false.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Emails
{
    public class EmailConfiguracaoDevePossuirTextoValidoSpecification : ISpecification<EmailConfiguracao>
    {
        public bool IsSatisfiedBy(EmailConfiguracao emailConfiguracao)
        {
            return !StringValidacao.StringEstaVazia(emailConfiguracao.Texto.ToString());
        }
    }
}
