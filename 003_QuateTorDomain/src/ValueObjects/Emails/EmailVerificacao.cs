/*
 * Holds checks for a monthly send: whether the configured send day is still ahead in the current
 * month, and whether any control record already exists for the month and year. It also builds the
 * XML zip for a given reference.
 */
using System;
using System.Linq;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Interfaces.Repositories.Emails;

namespace QuateTor.Domain.ValueObjects.Emails
{
    public class EmailVerificacao
    {
        public EmailVerificacao(IEmailControleEnvioRepository emailControleEnvioRepository, EmailConfiguracao emailConfiguracao, int mes, int ano)
        {
            _emailControleEnvioRepository = emailControleEnvioRepository;
            _mes = mes;
            _ano = ano;
            _emailConfiguracao = emailConfiguracao;
        }

        private readonly IEmailControleEnvioRepository _emailControleEnvioRepository;
        private readonly int _mes;
        private readonly int _ano;
        private EmailConfiguracao _emailConfiguracao;

        public bool VerificarSeDiaEMaioOuIgualDiaAtual()
        {
            // Returns true only when DiaMesEnvio is strictly greater than today's day. With
            // DiaMesEnvio 10, today the 10th gives false and today the 9th gives true; a null
            // configuration gives false.
            if (_emailConfiguracao != null && _emailConfiguracao.DiaMesEnvio > DateTime.Now.Date.Day)
            {
                return true;
            }

            return false;
        }

        public bool VerificarSeEmailJaFoiEnvianoPorReferencia()
        {
            var listaEmailsEnviados = _emailControleEnvioRepository.ObterPorReferencia(_mes, _ano);

            // Any record returned for the reference counts, whatever its status.
            return listaEmailsEnviados.Count() > 0;
        }

        /// <summary>
        /// This only builds the zip through ArquivosXmls and returns its description. It uses the
        /// mes and ano arguments, not the constructor's.
        /// </summary>
        public EmailArquivo EnviarEmail(int mes, int ano)
        {
            var arquivosXmls = new ArquivosXmls(_emailConfiguracao.CaminhoXml, mes, ano);
            return arquivosXmls.ObterXmlsCompactados();
        }
    }
}
