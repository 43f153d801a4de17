/*
 * Answers whether the NFC-e QR-code lookup data exists and lists its entries. Both operations
 * forward straight to the repository with no filtering or caching here.
 */
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Domain.Interfaces.Services.NFces;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Nfces
{
    public class NfceConsultaQrCodeService : INfceConsultaQrCodeService
    {
        private readonly INfceConsultaQrCodeRepository _nfceConsultaQrCodeRepository;
        public NfceConsultaQrCodeService(INfceConsultaQrCodeRepository nfceConsultaQrCodeRepository)
        {
            _nfceConsultaQrCodeRepository = nfceConsultaQrCodeRepository;
        }

        /// <summary>
        /// The result comes only from the repository. This service does not check the file itself.
        /// </summary>
        public bool ExisteArquivoNfceConsultaQrCode()
        {
            return _nfceConsultaQrCodeRepository.ExisteArquivoNfceConsultaQrCode();
        }

        public IEnumerable<NfceConsultaQrCode> ObterTodos()
        {
            return _nfceConsultaQrCodeRepository.ObterTodos();
        }
    }
}
