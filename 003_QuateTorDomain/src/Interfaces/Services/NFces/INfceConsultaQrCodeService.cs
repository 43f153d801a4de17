/*
 * Checks for an NfceConsultaQrCode source with a bool and lists its entries; nothing here writes.
 */
using QuateTor.Domain.Entities.Nfces;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.NFces
{
    public interface INfceConsultaQrCodeService
    {
        bool ExisteArquivoNfceConsultaQrCode();
        IEnumerable<NfceConsultaQrCode> ObterTodos();
    }
}
