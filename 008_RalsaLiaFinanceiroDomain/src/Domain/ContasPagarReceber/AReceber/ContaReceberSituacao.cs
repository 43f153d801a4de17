/*
 * Receivable states 0 to 6: open, paid, partial, renegotiated, cancelled, protested, or unified.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public enum ContaReceberSituacao
    {
        Aberto = 0,
        Pago = 1,
        Parcial = 2,
        Renegociacao = 3,
        Cancelado = 4,
        Protestado = 5,
        Unificado = 6
    }
}
