/*
 * Runs a full monthly send. It collects the active recipients, builds the XML zip through
 * ArquivosXmls and records an EmailControleEnvio with status Enviando. It then fills the subject
 * and body placeholders, sends through EmailEnviar and marks the record as success or error. The
 * configuration is the first one IEmailConfiguracaoService returns when the object is built, and
 * its XML root path decides which folder is zipped. Every failure inside the send step is rethrown
 * as a new Exception that carries the inner message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Emails;

namespace QuateTor.Domain.ValueObjects.Emails
{
    public class EmailFaced
    {
        public EmailFaced(IEmailControleEnvioService emailControleEnvioService, IEmailConfiguracaoService emailConfiguracaoService, IEmailDestinatarioService emailDestinatarioService, Empresa empresa, int mes, int ano)
        {
            _emailControleEnvioService = emailControleEnvioService;
            _emailConfiguracaoService = emailConfiguracaoService;
            _emailDestinatarioService = emailDestinatarioService;
            _empresa = empresa;
            _mes = mes;
            _ano = ano;
            // FirstOrDefault gives null when no configuration exists; the later CaminhoXml read
            // then fails inside EnviarEmail's try and surfaces as the wrapped exception.
            _emailConfiguracao = _emailConfiguracaoService.ObterTodos().FirstOrDefault();
        }

        private readonly IEmailControleEnvioService _emailControleEnvioService;
        private readonly IEmailConfiguracaoService _emailConfiguracaoService;
        private readonly IEmailDestinatarioService _emailDestinatarioService;
        private readonly Empresa _empresa;
        private EmailConfiguracao _emailConfiguracao;
        private readonly int _mes;
        private readonly int _ano;

        public void EnviarEmail(string caminhoNomeRelatorioDaReferencia = "")
        {
            EmailControleEnvio emailControleEnvio = null;

            // Only recipients flagged Ativo are used, and the query runs lazily inside the loop
            // below.
            var emailsDestinatarios = _emailDestinatarioService.ObterTodos().Where(x => x.Ativo);

            if (emailsDestinatarios == null)
            {
                throw new Exception("Não existe destinatarios cadastrados!");
            }

            //Lista completa de Destinatarios
            var emailsParaEnviar = "";
            var emailsDestinatariosParaEnvio = new List<string>();
            var anexosParaEnviar = new List<string>();
            // A recipient may hold several addresses. Each address goes into the send list and
            // into the "a; b; " text stored on the control record.
            foreach (var emailDestinatario in emailsDestinatarios)
            {
                foreach (var item in emailDestinatario.Emails)
                {
                    emailsDestinatariosParaEnvio.Add(item.Email);
                    emailsParaEnviar += item.Email + "; ";
                }
            }

            // Order matters here. The control record is saved before sending so its id exists for
            // the success or error update. A zip failure happens before that and leaves no record
            // to update.
            try
            {
                //Zipar Arquivos de XMl e retorna caminho absoluto.
                var emailArquivo = ObterAnexo(_mes, _ano);

                //Configurando o e-mail para ser gravado no historico.
                emailControleEnvio = ObterEmailControleEnvio(emailArquivo, emailsParaEnviar);

                //Salvando o id do emailControleEnvio, gravando a partir disso o registro para não permitir ser enviado multuplas vezes.
                emailControleEnvio = _emailControleEnvioService.Incluir(emailControleEnvio);

                //Ob-jetos para Enviar o E-mail.
                anexosParaEnviar.Add(emailControleEnvio.CaminhoXmls);
                // The report path defaults to empty, which EmailEnviar skips, so the message may
                // carry only the zip.
                anexosParaEnviar.Add(caminhoNomeRelatorioDaReferencia);
                var emailEnviar = new ValueObjects.Emails.EmailEnviar();
                // This rewrites the shared _emailConfiguracao in place, so after the first call on
                // this instance the subject and body no longer hold placeholders.
                _emailConfiguracao = EmailMontaAssuntoTexto.ObterConfiguracao(_emailConfiguracao, _mes, _ano, emailArquivo.QuantidadeDeXmlNoAnexo, _empresa);

                //Enviar Email com dados especificos montados.
                var retornoEmailEnviado = emailEnviar.Enviar(_emailConfiguracao, emailsDestinatariosParaEnvio, anexosParaEnviar);
                // A failed send result is turned into an exception so that the catch below marks
                // the record as error.
                if (!retornoEmailEnviado.EnviadoComSucesso)
                    throw new Exception(retornoEmailEnviado.Mensagens);

                //Após Enviar o Email altera o status de Controle de E-mails para conluido
                _emailControleEnvioService.DefinirStatusSucesso(emailControleEnvio.EmailControleEnvioId);
            }
            catch (Exception exception)
            {
                // Any exception after Incluir sets the error status, including one from
                // DefinirStatusSucesso after the mail has already gone out.
                if (emailControleEnvio != null)
                {
                    _emailControleEnvioService.DefinirStatusErro(emailControleEnvio.EmailControleEnvioId);
                }
                throw new Exception($"Não foi possivel Enviar o e-mail:\n{exception.Message}");
            }

        }

        private EmailArquivo ObterAnexo(int mes, int ano)
        {
            var arquivosXmlsVerificacao = new ArquivosXmls(_emailConfiguracao.CaminhoXml, mes, ano);
            return arquivosXmlsVerificacao.ObterXmlsCompactados();
        }

        private EmailControleEnvio ObterEmailControleEnvio(EmailArquivo emailArquivo, string registroEmailDestinatarios)
        {
            var emailControleEnvio = new EmailControleEnvio()
            {
                MesReferencia = _mes,
                AnoReferencia = _ano,
                EmailEmitente = _emailConfiguracao.Email,
                EmailDestinatario = registroEmailDestinatarios,
                TipoEnvio = _emailConfiguracao.TipoEnvio,
                Status = EnumEmailControleStatus.Enviando,
                CaminhoXmls = Path.Combine(emailArquivo.CaminhoArquivo, emailArquivo.NomeArquivo)
            };
            emailControleEnvio.DefinirEmailArquivo(emailArquivo);

            return emailControleEnvio;
        }
    }
}
