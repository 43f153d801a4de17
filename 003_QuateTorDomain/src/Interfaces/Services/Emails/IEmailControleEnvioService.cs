/*
 * Declares EmailControleEnvio records and their statuses. Each status has its own void setter
 * keyed by a long id. Reads are by month and year.
 */
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Emails
{
    public interface IEmailControleEnvioService
    {
        EmailControleEnvio Incluir(EmailControleEnvio emailControleEnvio);

        void DefinirStatusEnviado(long emailControleEnvioId);

        void DefinirStatusErro(long emailControleEnvioId);

        void DefinirStatusSucesso(long emailControleEnvioId);

        void DefinirStatusCancelado(long emailControleEnvioId);

        EmailControleEnvio ObterPorId(int emailControleEnvioId);

        IEnumerable<EmailControleEnvio> ObterTodos();

        IEnumerable<EmailControleEnvio> ObterPorReferencia(int mes, int ano);

        /// <summary>
        /// Takes the same month and year pair as ObterPorReferencia and returns an EmailArquivo.
        /// </summary>
        EmailArquivo EnviarEmail(int mes, int ano);

        /// <summary>
        /// Returns an EnumEmailTipoEnvio rather than a bool, so the answer is a kind of send, not
        /// just yes or no.
        /// </summary>
        EnumEmailTipoEnvio PossoEnviarEmailAutomaticoMesAnterior();
    }
}
