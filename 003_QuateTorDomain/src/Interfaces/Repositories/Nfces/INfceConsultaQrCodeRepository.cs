using System.Collections.Generic;
using QuateTor.Domain.Entities.Nfces;

namespace QuateTor.Domain.Interfaces.Repositories.Nfces
{
    /// <summary>
    /// ExisteArquivoNfceConsultaQrCode lets callers check for the source file before ObterTodos
    /// reads it.
    /// </summary>
    public interface INfceConsultaQrCodeRepository
    {
        /// <summary>
        /// Verificar se existe o arquivo nfce consulta qr code
        /// </summary>
        bool ExisteArquivoNfceConsultaQrCode();

        /// <summary>
        /// Obter todos as <see cref="NfceConsultaQrCode"/>
        /// </summary>
        IEnumerable<NfceConsultaQrCode> ObterTodos();
    }
}
