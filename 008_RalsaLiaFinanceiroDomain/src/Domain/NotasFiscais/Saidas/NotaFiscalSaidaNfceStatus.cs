/*
 * NFC-e lifecycle, 0 to 8: not generated, XML generated, validated, sent and confirmed, then
 * printed, emailed, cancelled or voided.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceStatus
    {
        NaoGerada = 0,
        XmlGeradoComSucesso = 1,
        XmlValido = 2,
        XmlEnviado = 3,
        NfceConfirmada = 4,
        NfceComDanfeImpresso = 5,
        NfceComEmailJaEnviado = 6,
        NfceCancelada = 7,
        NfceInutilizada = 8
    }
}
