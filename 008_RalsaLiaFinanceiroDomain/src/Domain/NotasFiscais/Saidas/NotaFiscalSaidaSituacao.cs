/*
 * Outgoing invoice state: normal, cancelled, or awaiting.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaSituacao
    {
        Normal = 0,
        Cancelada = 1,
        Aguardando = 2
    }
}
