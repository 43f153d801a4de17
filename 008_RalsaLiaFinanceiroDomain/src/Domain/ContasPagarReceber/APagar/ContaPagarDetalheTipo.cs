/*
 * Payment methods for a payable's detail row, coded 0 to 6; code 6 covers multiple payments
 * together.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar
{
    public enum ContaPagarDetalheTipo
    {
        Dinheiro = 0,
        Cheque = 1,
        Deposito = 2,
        Transferencia = 3,
        OrdemPagamento = 4,
        CreditoEmConta = 5,
        MultiplosPagamento = 6
    }
}
