/*
 * Requires a non-empty CaminhoXml, as judged by StringValidacao.StringEstaVazia. The class is
 * declared internal, while the other EmailConfiguracao checks are public.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.Specification.Emails
{
    internal class EmailConfiguracaoDevePossuirCaminhoXmlValidoSpecification : ISpecification<EmailConfiguracao>
    {
        public bool IsSatisfiedBy(EmailConfiguracao emailConfiguracao)
        {
            return !StringValidacao.StringEstaVazia(emailConfiguracao.CaminhoXml);
        }
    }
}
