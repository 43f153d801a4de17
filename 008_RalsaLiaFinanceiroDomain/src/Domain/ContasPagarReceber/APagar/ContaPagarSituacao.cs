/*
 * Payable status codes 0 to 5: open, paid, partly paid, renegotiated, cancelled, or paid by
 * cheque.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar
{
    public enum ContaPagarSituacao
    {
        Aberto = 0,
        Pago = 1,
        PagoParcial = 2,
        AbertoRenegociado = 3,
        Cancelado = 4,
        PagoEmCheque = 5
    }
}
