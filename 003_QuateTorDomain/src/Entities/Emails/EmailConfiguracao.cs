/*
 * Holds the mail account and sending settings: sender address, password, SMTP server, port, SSL
 * and TLS flags, subject, body text, XML folder, day of the month and send mode. Email, Senha and
 * DiaMesEnvio can be set only through their Definir methods. IsValid runs
 * EmailConfiguracaoValidation over the whole object and stores the outcome in ValidationResult.
 */
using System.Text;
using DomainValidation.Validation;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Email;

namespace QuateTor.Domain.Entities.Emails
{
    public class EmailConfiguracao
    {
        /// <summary>
        /// Texto starts as an empty StringBuilder, so body text can be appended without a null
        /// check.
        /// </summary>
        public EmailConfiguracao()
        {
            Texto = new StringBuilder();
        }

        public int EmailConfiguracaoId { get; set; }
        public string Email { get; private set; }
        public string Senha { get; private set; }
        public string Smtp { get; set; }
        public string Porta { get; set; }
        public bool Ssl { get; set; }
        public bool Tls { get; set; }
        public string Assunto { get; set; }
        public StringBuilder Texto { get; set; }
        public string CaminhoXml { get; set; }
        public int DiaMesEnvio { get; private set; }
        public EnumEmailTipoEnvio TipoEnvio { get; set; }
        public ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// The address is kept only when its confirmation matches; otherwise it is left empty.
        /// </summary>
        public void DefinirEmail(string email, string confirmacao)
        {
            Email = email == confirmacao ? email : string.Empty;
        }

        /// <summary>
        /// The password is kept only when its confirmation matches; otherwise it is left empty.
        /// </summary>
        public void DefinirSenha(string senha, string confirmacao)
        {
            Senha = senha == confirmacao ? senha : string.Empty;
        }

        /// <summary>
        /// Any int is stored exactly as given, such as 0 or 40, because this method rejects
        /// nothing.
        /// </summary>
        public void DefinirDiaMesEnvio(int dia)
        {
            DiaMesEnvio = dia;
        }

        public bool IsValid()
        {
            // A fresh result replaces any earlier one on each call, so ValidationResult reflects
            // only the latest check.
            ValidationResult = new EmailConfiguracaoValidation().Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
