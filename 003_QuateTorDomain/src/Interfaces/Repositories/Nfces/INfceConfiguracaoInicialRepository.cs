using QuateTor.Domain.Entities.Nfces;

namespace QuateTor.Domain.Interfaces.Repositories.Nfces
{
    /// <summary>
    /// Holds the single initial NFC-e configuration.
    /// </summary>
    public interface INfceConfiguracaoInicialRepository
    {
        void Alterar(NfceConfiguracaoInicial nfceConfiguracaoInicial);

        /// <summary>
        /// Obter a configuação inicial da nfce
        /// </summary>
        NfceConfiguracaoInicial ObterConfiguracao();

        /// <summary>
        /// Desabilitar o campo utilizarNumeroNfceInicial => true
        /// </summary>
        void DesabilitarUtilizarNumeroNfceInicial(int nfceConfiguracaoInicialId);
    }
}
