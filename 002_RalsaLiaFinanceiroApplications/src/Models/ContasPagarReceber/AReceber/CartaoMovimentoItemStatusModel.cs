/*
 * Pendente aliases Normal, both 0, so Cancelado takes the next value, 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public enum CartaoMovimentoItemStatusModel
    {
        Normal,
        Pendente = Normal,
        Cancelado
    }
}
