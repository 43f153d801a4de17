/*
 * Card movement type by order: Debito is 0 and Credito is 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public enum CartaoMovimentoTipoModel
    {
        Debito,
        Credito
    }
}
