/*
 * Card receipt mode: 0 paid at once, 1 in instalments.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber
{
    public enum CartaoTipoRecebimento
    {
        AVista = 0,
        Parcelado = 1
    }
}
