/*
 * Accepts a TipoEnvio whose text parses as an EnumEmailTipoEnvio. Enum.TryParse also accepts
 * numeric strings, even ones that match no member. The parsed value is written to the instance
 * field.
 */
using System;
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Specification.Emails
{
    public class EmailConfiguracaoDeveTipoEmailValidoSpecification : ISpecification<EmailConfiguracao>
    {
        private EnumEmailTipoEnvio emailTipoEnvio;
        public bool IsSatisfiedBy(EmailConfiguracao emailConfiguracao)
        {
            return (Enum.TryParse(emailConfiguracao.TipoEnvio.ToString(), out emailTipoEnvio));
        }
    }
}
