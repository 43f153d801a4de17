/*
 * NFC-e environment: 1 production, 2 homologation; there is no member for 0.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceAmbiente
    {
        Producao = 1,
        Homologacao = 2
    }
}
