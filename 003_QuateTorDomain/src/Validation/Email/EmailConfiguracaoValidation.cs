/*
 * Collects the field rules for an EmailConfiguracao into one DomainValidation validator: the
 * constructor pairs each specification object with a key and the message reported when that
 * specification is not satisfied. The constructor only registers rules; the inherited validation
 * runs them against an entity later. The limits themselves live in the specifications, so the
 * lengths and ranges written in these messages have to be kept in step with them by hand.
 */
using DomainValidation.Interfaces.Validation;
using DomainValidation.Validation;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Specification.Emails;

namespace QuateTor.Domain.Validation.Email
{
    public class EmailConfiguracaoValidation : Validator<EmailConfiguracao>
    {
        /// <summary>
        /// Each rule goes under its own key string, and all nine keys here are distinct, so a new
        /// rule needs a new key.
        /// </summary>
        public EmailConfiguracaoValidation()
        {
            var assuntoValido = new EmailConfiguracaoDevePossuirAssuntoValidoSpecification();
            Add("assuntoValido", new Rule<EmailConfiguracao>(assuntoValido, "Assunto do E-mail inválido, não pode ser nulo e conter no máximo 100 caracteres!"));

            var caminhoXmlValido = new EmailConfiguracaoDevePossuirCaminhoXmlValidoSpecification();
            Add("caminhoXmlValido", new Rule<EmailConfiguracao>(caminhoXmlValido, "Assunto do Caminho Xml inválido, não pode ser nulo e conter no máximo 100 caracteres!"));

            var diaMesEnvioValido = new EmailConfiguracaoDevePossuirDiaMesEnvioValidoSpecification();
            // The message bounds the sending day to 1 through 10 of the month; the specification
            // decides whether, say, 10 passes and 11 fails.
            Add("diaMesEnvioValido", new Rule<EmailConfiguracao>(diaMesEnvioValido, "O dia do mês para enviou do e-mail deve ser entre o dia 01 ao dia 10!"));

            var emailValido = new EmailConfiguracaoDevePossuirEmailValidoSpecification();
            Add("emailValido", new Rule<EmailConfiguracao>(emailValido, "E-mail inválido, não pode ser nulo e conter no máximo 100 caracteres!"));

            var portaValida = new EmailConfiguracaoDevePossuirPortaValidoSpecification();
            // The port rule's message treats the port as text of up to 10 characters rather than
            // as a numeric range.
            Add("portaValida", new Rule<EmailConfiguracao>(portaValida, "Porta do E-mail inválida, não pode ser nulo e conter no máximo 10 caracteres!"));

            var senhaValida = new EmailConfiguracaoDevePossuirSenhaValidaSpecification();
            Add("senhaValida", new Rule<EmailConfiguracao>(senhaValida, "Senha do E-mail inválida, não pode ser nulo e conter no máximo 30 caracteres!"));

            var smtpValido = new EmailConfiguracaoDevePossuirSmtpValidoSpecification();
            Add("smtpValido", new Rule<EmailConfiguracao>(smtpValido, "SMTP do E-mail inválido, não pode ser nulo e conter no máximo 50 caracteres!"));

            var textoValido = new EmailConfiguracaoDevePossuirTextoValidoSpecification();
            Add("textoValido", new Rule<EmailConfiguracao>(textoValido, "Texto do E-mail inválido, não pode ser nulo e conter no máximo 100 caracteres!"));

            var tipoEmailValido = new EmailConfiguracaoDeveTipoEmailValidoSpecification();
            // This is the only message here that states no length or range, so the reader gets no
            // hint of which types are accepted.
            Add("tipoEmailValido", new Rule<EmailConfiguracao>(tipoEmailValido, "Tipo do E-mail inválido !"));
        }
    }
}
