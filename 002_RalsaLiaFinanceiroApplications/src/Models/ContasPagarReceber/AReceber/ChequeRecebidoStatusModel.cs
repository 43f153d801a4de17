/*
 * Aberto and StatusDepositado alias NaoDefinido at 0, and numbering resumes after it: Compensado
 * is 1 through Desconto at 6.
 */
namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber.AReceber
{
    public enum ChequeRecebidoStatusModel
    {
        NaoDefinido,
        Aberto = NaoDefinido,
        StatusDepositado = NaoDefinido,
        Compensado,
        Devolucao,
        Negociacao,
        Calcionado,
        Reapresentacao,
        Desconto
    }
}
