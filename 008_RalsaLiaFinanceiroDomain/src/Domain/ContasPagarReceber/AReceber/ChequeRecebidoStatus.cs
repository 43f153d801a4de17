/*
 * Received cheque states 0 to 6. Code 0 means not yet defined; the others track clearing, return,
 * negotiation, re-presentation and discount.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public enum ChequeRecebidoStatus
    {
        NaoDefinido = 0,
        Compensado = 1,
        Devolucao = 2,
        Negociacao = 3,
        Calcionado = 4,
        Reapresentacao = 5,
        Desconto = 6
    }
}
