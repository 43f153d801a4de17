/*
 * Sends one message over SMTP using a configuration, a recipient list and optional attachment
 * paths. Send failures come back as a RetornoEmailEnviado instead of an exception. Only credential
 * setup and SmtpClient.Send sit inside the try, so errors while building the message propagate to
 * the caller: a bad address, an unreadable attachment or a non-numeric port.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Validation.Geral;

namespace QuateTor.Domain.ValueObjects.Emails
{
    public class EmailEnviar
    {
        public RetornoEmailEnviado Enviar(EmailConfiguracao emailConfiguracao, IEnumerable<string> emailDestinatarios, IEnumerable<string> caminhoAnexos = null)
        {
            var retornoEmailEnviado = new RetornoEmailEnviado();
            var emailDestinatariosMensagem = "";

            // Disposing the message also disposes its attachments, which releases the attachment
            // files once sending ends.
            using (var mail = new MailMessage())
            {
                mail.From = new MailAddress(emailConfiguracao.Email);
                // A fixed blind copy is added to every message on top of the listed recipients.
                mail.Bcc.Add("arquivo.xml@mail.example");

                foreach (var emailDestinatario in emailDestinatarios)
                {
                    mail.To.Add(emailDestinatario);
                    // Builds the "a ;b ;" list that the success message shows.
                    emailDestinatariosMensagem += emailDestinatario + " ;";
                }

                if(caminhoAnexos != null)
                {
                    foreach (var caminho in caminhoAnexos)
                    {
                        // Entries that StringValidacao.StringEstaVazia flags are skipped, so
                        // callers such as EmailFaced can pass an empty report path.
                        if (StringValidacao.StringEstaVazia(caminho))
                        {
                            continue;
                        }

                        mail.Attachments.Add(new Attachment(caminho));
                    }                    
                }

                mail.Subject = emailConfiguracao.Assunto;
                mail.Body = emailConfiguracao.Texto.ToString() + "\nZenroren 0800-0000-000.";

                using (var smtp = new SmtpClient(emailConfiguracao.Smtp, int.Parse(emailConfiguracao.Porta)))
                {
                    try
                    {
                        smtp.Credentials = new NetworkCredential(emailConfiguracao.Email, emailConfiguracao.Senha);

                        smtp.EnableSsl = emailConfiguracao.Ssl;
                        smtp.Send(mail);

                        retornoEmailEnviado.EnviadoComSucesso = true;
                        retornoEmailEnviado.Mensagens = string.Format("E-mail enviado com sucesso!\nPara:\n{0}", emailDestinatariosMensagem);

                    }
                    catch (System.Exception exception)
                    {
                        retornoEmailEnviado.EnviadoComSucesso = false;
                        retornoEmailEnviado.Mensagens = string.Format("Envio de E-mail falhou!\n{0}", exception.Message);
                    }
                }
            }

            return retornoEmailEnviado;
        }
    }
}
