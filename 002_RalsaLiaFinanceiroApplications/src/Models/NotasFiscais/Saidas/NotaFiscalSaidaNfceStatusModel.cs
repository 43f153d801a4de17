/*
 * Normal and NaoTransmitido alias NaoGerada at 0, so ToString cannot tell the three apart. The
 * other members run from 1 to 8 in the order listed.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceStatusModel
    {
        NaoGerada = 0,
        Normal = NaoGerada,
        NaoTransmitido = NaoGerada,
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
