/*
 * Aberto and Pendente alias Normal at 0; Cancelado follows as 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public enum CartaoMovimentoStatusModel
    {
        Normal,
        Aberto = Normal,
        Pendente = Normal,
        Cancelado
    }
}
