/*
 * Card item state: 0 Normal, 1 Cancelado, the same codes the movement uses.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public enum CartaoMovimentoItemStatus
    {
        Normal = 0,
        Cancelado = 1
    }
}
