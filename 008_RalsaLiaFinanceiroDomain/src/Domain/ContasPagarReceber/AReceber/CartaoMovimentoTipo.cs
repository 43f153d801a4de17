/*
 * Card movement kind: 0 debit, 1 credit.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber
{
    public enum CartaoMovimentoTipo
    {
        Debito = 0,
        Credito = 1
    }
}
