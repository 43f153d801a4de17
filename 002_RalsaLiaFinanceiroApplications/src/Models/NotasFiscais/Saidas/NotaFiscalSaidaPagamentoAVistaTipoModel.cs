/*
 * Cash payment kinds are numbered 0 to 7 in order; CartaoCredito aliases Cartao, so both are 7.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaPagamentoAVistaTipoModel
    {
        Dinheiro,
        Cheque,
        Deposito,
        Transferencia,
        OrdemPagamento,
        CreditoEmConta,
        MultiplosPagamentoComCheque,
        Cartao,
        CartaoCredito = Cartao
    }
}
