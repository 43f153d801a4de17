/*
 * Aberta and EmAberto alias Aberto, so all three are 0; Pago is 1 and Unificado is 6.
 */
namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public enum ContaReceberSituacaoModel
    {
        Aberto,
        Aberta = Aberto,
        EmAberto = Aberto,
        Pago,
        Parcial,
        Renegociacao,
        Cancelado,
        Protestado,
        Unificado
    }
}
