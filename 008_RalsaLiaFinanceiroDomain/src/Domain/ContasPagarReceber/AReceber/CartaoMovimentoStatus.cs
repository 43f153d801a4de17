/*
 * Card movement state: 0 active, 1 cancelled, mirroring the item status codes.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public enum CartaoMovimentoStatus
    {
        Normal = 0,
        Cancelado = 1
    }
}
