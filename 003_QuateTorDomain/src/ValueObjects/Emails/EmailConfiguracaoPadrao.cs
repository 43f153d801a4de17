/*
 * Builds a default email configuration: fixed sender and SMTP host, port 587 as text, SSL off, a
 * subject and body holding {{...}} placeholders, send day 1 and manual send type.
 * EmailMontaAssuntoTexto.ObterConfiguracao fills the placeholders later, replacing REFERENCIA,
 * RAZAO_SOCIAL, QUANTIDADE_XML, CNPJ, TELEFONE and ENDERECO.
 */
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.ValueObjects.Emails
{
    public class EmailConfiguracaoPadrao
    {
        public static EmailConfiguracao ObterEmailPadrao(Empresa empresa)
        {
            var emailPadrao = new EmailConfiguracao();
            emailPadrao.DefinirEmail("gerenciamento@mail.example", "gerenciamento@mail.example");
            emailPadrao.DefinirSenha("SENHA_AQUI", "SENHA_AQUI");
            emailPadrao.Smtp = "smtp.mail.example";
            // The port is stored as a string; EmailEnviar parses it with int.Parse, so it must
            // stay numeric.
            emailPadrao.Porta = "587";
            // EmailEnviar copies Ssl into SmtpClient.EnableSsl.
            emailPadrao.Ssl = false;
            emailPadrao.Tls = false;
            emailPadrao.Assunto = "Cupons Fiscais Eletrônico - {{REFERENCIA}} - Emitida por: {{RAZAO_SOCIAL}}";

            // The body speaks of two attachments, which matches the zip plus report that
            // EmailFaced passes to EmailEnviar.
            emailPadrao.Texto.AppendLine("Esse e-mail contém 02 anexos, 1 relatório e 1 compactado, ");
            emailPadrao.Texto.AppendLine("no anexo compactado existem {{QUANTIDADE_XML}} xmls.");
            emailPadrao.Texto.AppendLine("");
            emailPadrao.Texto.AppendLine("===================================================");
            emailPadrao.Texto.AppendLine("                    EMITIDA POR");
            emailPadrao.Texto.AppendLine("===================================================");
            emailPadrao.Texto.AppendLine("");
            emailPadrao.Texto.AppendLine("{{RAZAO_SOCIAL}}");
            emailPadrao.Texto.AppendLine("CNPJ: {{CNPJ}}");
            emailPadrao.Texto.AppendLine("Fone: {{TELEFONE}}");
            emailPadrao.Texto.AppendLine("Endereço: {{ENDERECO}}");
            emailPadrao.Texto.AppendLine("");
            emailPadrao.Texto.AppendLine("===================================================");
            emailPadrao.Texto.AppendLine("");
            emailPadrao.Texto.AppendLine("Essa mensagem foi enviada automáticamente, por favor não responda.");
            emailPadrao.DefinirDiaMesEnvio(1);
            emailPadrao.TipoEnvio = EnumEmailTipoEnvio.Manual;

            return emailPadrao;
        }
    }
}
