/*
 * Emission type by declaration order: Normal is 0 and Contigencia is 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceTipoEmissaoModel
    {
        Normal,
        Contigencia
    }
}
