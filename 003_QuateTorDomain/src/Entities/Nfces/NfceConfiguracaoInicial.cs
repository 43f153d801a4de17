/*
 * Initial NFC-e numbering settings: series, starting number, and a flag for whether to use that
 * number.
 */
namespace QuateTor.Domain.Entities.Nfces
{
    public class NfceConfiguracaoInicial
    {
        public int NfceConfiguracaoInicialId { get; set; }
        public int Serie { get; set; }
        public long NumeroInicial { get; set; }
        public bool UtilizarNumeroNfceInicial { get; set; }
    }
}
