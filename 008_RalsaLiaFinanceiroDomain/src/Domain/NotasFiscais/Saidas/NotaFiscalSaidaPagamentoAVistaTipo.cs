/*
 * Cash-sale payment methods for an outgoing invoice. Codes 0 to 5 share names and numbers with
 * ContaPagarDetalheTipo; 6 covers multiple payments with cheque, and 7 is card.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaPagamentoAVistaTipo
    {
        Dinheiro = 0,
        Cheque = 1,
        Deposito = 2,
        Transferencia = 3,
        OrdemPagamento = 4,
        CreditoEmConta = 5,
        MultiplosPagamentoComCheque = 6,
        Cartao = 7
    }
}
