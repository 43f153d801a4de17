/*
 * Reconciliation state of a bank entry: not reconciled, in progress, or reconciled.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    public enum BancoContaMovimentoConciliado
    {
        NaoConciliado = 0,

        EmConciliacao = 1,

        Conciliado = 2
    }
}
