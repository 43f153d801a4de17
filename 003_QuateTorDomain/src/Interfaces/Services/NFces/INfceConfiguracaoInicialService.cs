/*
 * Works with one NfceConfiguracaoInicial: read it without a key, change it, or disable its
 * initial-number option by id.
 */
using QuateTor.Domain.Entities.Nfces;

namespace QuateTor.Domain.Interfaces.Services.NFces
{
    public interface INfceConfiguracaoInicialService
    {
        void Alterar(NfceConfiguracaoInicial nfceConfiguracaoInicial);
        NfceConfiguracaoInicial ObterConfiguracao();
        void DesabilitarUtilizarNumeroNfceInicial(int nfceConfiguracaoInicialId);
    }
}
