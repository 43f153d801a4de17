/*
 * Exposes the initial NFC-e configuration through a repository-backed service. It reads the single
 * configuration, saves changes and turns off the use of the initial NFC-e number, passing each
 * call directly to the repository.
 */
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Domain.Interfaces.Services.NFces;

namespace QuateTor.Domain.Services.Nfces
{
    public class NfceConfiguracaoInicialService : INfceConfiguracaoInicialService
    {
        private readonly INfceConfiguracaoInicialRepository _nfceConfiguracaoInicialRepository;
        public NfceConfiguracaoInicialService(INfceConfiguracaoInicialRepository nfceConfiguracaoInicialRepository)
        {
            _nfceConfiguracaoInicialRepository = nfceConfiguracaoInicialRepository;
        }

        public void Alterar(NfceConfiguracaoInicial nfceConfiguracaoInicial)
        {
            _nfceConfiguracaoInicialRepository.Alterar(nfceConfiguracaoInicial);
        }

        /// <summary>
        /// Acts on the configuration identified by id. It only disables the initial-number option,
        /// and nothing here re-enables it.
        /// </summary>
        public void DesabilitarUtilizarNumeroNfceInicial(int nfceConfiguracaoInicialId)
        {
            _nfceConfiguracaoInicialRepository.DesabilitarUtilizarNumeroNfceInicial(nfceConfiguracaoInicialId);
        }

        /// <summary>
        /// Takes no key, so the repository chooses which configuration record is returned.
        /// </summary>
        public NfceConfiguracaoInicial ObterConfiguracao()
        {
            return _nfceConfiguracaoInicialRepository.ObterConfiguracao();
        }
    }
}
