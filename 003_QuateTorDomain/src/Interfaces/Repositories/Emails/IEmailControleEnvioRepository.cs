using System.Collections.Generic;
using QuateTor.Domain.Entities.Emails;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories.Emails
{
    /// <summary>
    /// Interface do <see cref="EmailControleEnvio"/>
    /// </summary>
    public interface IEmailControleEnvioRepository
    {
        /// <summary>
        /// Incluir um novo <see cref="EmailControleEnvio"/>
        /// </summary>
        EmailControleEnvio Incluir(EmailControleEnvio emailControleEnvio);

        /// <summary>
        /// Definir o status do <see cref="EmailControleEnvio"/>
        /// </summary>
        void DefinirStatus(long emailControleEnvioId, EnumEmailControleStatus status);

        /// <summary>
        /// Obter um E-mail pelo <see cref="EmailControleEnvioId"/>
        /// </summary>
        EmailControleEnvio ObterPorId(int emailControleEnvioId);

        /// <summary>
        /// Obter os E-mails do <see cref="EmailControleEnvio"/> pela <see cref="EmailControleEnvioReferencia"/>
        /// </summary>
        IEnumerable<EmailControleEnvio> ObterPorReferencia(int mes, int ano);

        /// <summary>
        /// Obter todos os controle E-mail <see cref="EmailControleEnvio"/>
        /// </summary>
        IEnumerable<EmailControleEnvio> ObterTodos();
    }
}
