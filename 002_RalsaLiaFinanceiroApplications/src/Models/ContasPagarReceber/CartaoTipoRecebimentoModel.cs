/*
 * Card receipt mode by order: AVista is 0 and Parcelado is 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber
{
    public enum CartaoTipoRecebimentoModel
    {
        AVista,
        Parcelado
    }
}
