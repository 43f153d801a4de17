/*
 * Records one e-mail send: sender, recipient, send mode, reference month and year, status and the
 * XML folder.
 */
using System;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Emails
{
    public class EmailControleEnvio
    {
        public long EmailControleEnvioId { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public string EmailEmitente { get; set; }
        public string EmailDestinatario { get; set; }
        public EnumEmailTipoEnvio TipoEnvio { get; set; }
        public int MesReferencia { get; set; }
        public int AnoReferencia { get; set; }
        public EnumEmailControleStatus Status { get; set; }
        public string CaminhoXmls { get; set; }
        /// <summary>
        /// The private setter means only DefinirEmailArquivo can attach the file. It stays null
        /// until that method is called.
        /// </summary>
        public EmailArquivo EmailArquivo { get; private set; }

        public void DefinirEmailArquivo(EmailArquivo emailArquivo)
        {
            EmailArquivo = emailArquivo;
        }
    }
}
