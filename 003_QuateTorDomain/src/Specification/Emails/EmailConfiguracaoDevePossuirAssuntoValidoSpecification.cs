/*
 * Requires a non-empty Assunto on an EmailConfiguracao. StringValidacao.StringEstaVazia decides
 * what counts as empty.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Emails
{
    public class EmailConfiguracaoDevePossuirAssuntoValidoSpecification : ISpecification<EmailConfiguracao>
    {
        public bool IsSatisfiedBy(EmailConfiguracao emailConfiguracao)
        {
            return !StringValidacao.StringEstaVazia(emailConfiguracao.Assunto);
        }
    }
}
