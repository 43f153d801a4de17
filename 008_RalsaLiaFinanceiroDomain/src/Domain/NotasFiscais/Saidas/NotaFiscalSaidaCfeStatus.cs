/*
 * CF-e state: sent or cancelled. Cancelada is an alias of Cancelado; both are 1.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaCfeStatus
    {
        Enviado = 0,
        Cancelado = 1,
        Cancelada = Cancelado
    }
}
