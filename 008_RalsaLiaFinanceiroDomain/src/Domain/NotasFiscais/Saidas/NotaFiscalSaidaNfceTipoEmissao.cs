/*
 * NFC-e emission mode: 0 normal, 1 contingency.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceTipoEmissao
    {
        Normal = 0,
        Contigencia = 1
    }
}
