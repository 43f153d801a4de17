/*
 * Tracks e-mail send records by month and year, updates their status, starts a send for a given
 * reference, and decides whether last month's automatic send is due. Status changes all go through
 * one repository call that takes an enum value. Sending and due-checking both use the first
 * configuration the configuration repository returns, and the due-check also depends on the
 * destination repository and the existing send records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Emails;
using QuateTor.Domain.Interfaces.Services.Emails;

namespace QuateTor.Domain.Services.Emails
{
    public class EmailControleEnvioService : IEmailControleEnvioService
    {
        private readonly IEmailControleEnvioRepository _emailControleEnvioRepository;
        private readonly IEmailConfiguracaoRepository _emailConfiguracaoRepository;
        private readonly IEmailDestinatarioRepository _emailDestinatarioRepository;

        public EmailControleEnvioService(IEmailControleEnvioRepository emailControleEnvioRepository,
            IEmailConfiguracaoRepository emailConfiguracaoRepository, IEmailDestinatarioRepository emailDestinatarioRepository)
        {
            _emailControleEnvioRepository = emailControleEnvioRepository;
            _emailConfiguracaoRepository = emailConfiguracaoRepository;
            _emailDestinatarioRepository = emailDestinatarioRepository;
        }

        public void DefinirStatusCancelado(long emailControleEnvioId)
        {
            _emailControleEnvioRepository.DefinirStatus(emailControleEnvioId, EnumEmailControleStatus.Cancelado);
        }

        /// <summary>
        /// Stores the Enviando status value.
        /// </summary>
        public void DefinirStatusEnviado(long emailControleEnvioId)
        {
            _emailControleEnvioRepository.DefinirStatus(emailControleEnvioId, EnumEmailControleStatus.Enviando);
        }

        public void DefinirStatusErro(long emailControleEnvioId)
        {
            _emailControleEnvioRepository.DefinirStatus(emailControleEnvioId, EnumEmailControleStatus.Erro);
        }

        public void DefinirStatusSucesso(long emailControleEnvioId)
        {
            _emailControleEnvioRepository.DefinirStatus(emailControleEnvioId, EnumEmailControleStatus.Sucesso);
        }

        public EmailControleEnvio Incluir(EmailControleEnvio emailControleEnvio)
        {
            return _emailControleEnvioRepository.Incluir(emailControleEnvio);
        }

        public EmailControleEnvio ObterPorId(int emailControleEnvioId)
        {
            return _emailControleEnvioRepository.ObterPorId(emailControleEnvioId);
        }

        public IEnumerable<EmailControleEnvio> ObterTodos()
        {
            return _emailControleEnvioRepository.ObterTodos();
        }

        public IEnumerable<EmailControleEnvio> ObterPorReferencia(int mes, int ano)
        {
            return _emailControleEnvioRepository.ObterPorReferencia(mes, ano);
        }

        /// <summary>
        /// Passes the send-record repository, the first stored configuration (null if there is
        /// none) and the reference to EmailVerificacao, which does the sending.
        /// </summary>
        public EmailArquivo EnviarEmail(int mes, int ano)
        {
            var emailVerificacao = new Domain.ValueObjects.Emails.EmailVerificacao(_emailControleEnvioRepository,
                _emailConfiguracaoRepository.ObterTodos().FirstOrDefault(), mes, ano);
            return emailVerificacao.EnviarEmail(mes, ano);
        }

        /// <summary>
        /// Returns the configured TipoEnvio only when all of these hold: at least one active
        /// recipient exists, a configuration exists, today's day of the month has reached
        /// DiaMesEnvio, the type is not Manual, and no record exists for last month. Otherwise it
        /// returns Manual. For example, with DiaMesEnvio 3, on the 5th this returns the configured
        /// type, while on the 2nd it returns Manual.
        /// </summary>
        public EnumEmailTipoEnvio PossoEnviarEmailAutomaticoMesAnterior()
        {
            var destinatarios = _emailDestinatarioRepository.ObterTodos().Where(x => x.Ativo);
            var emailConfiguracao = _emailConfiguracaoRepository.ObterTodos().FirstOrDefault();

            // AddMonths moves January back to December of the previous year, and only Month and
            // Year are used afterwards.
            var dataMesAnterior = DateTime.Now.AddMonths(-1).Date;

            // Any record for that month counts as already sent, whatever its status.
            var jaFoiEnviado = ObterPorReferencia(dataMesAnterior.Month, dataMesAnterior.Year).Count() > 0;

            if (destinatarios.Count() > 0 && emailConfiguracao != null && DateTime.Now.Day >= emailConfiguracao.DiaMesEnvio &&
                 emailConfiguracao.TipoEnvio != EnumEmailTipoEnvio.Manual &&
                !jaFoiEnviado)
            {
                return emailConfiguracao.TipoEnvio;
            }
            return EnumEmailTipoEnvio.Manual;
        }
    }
}
