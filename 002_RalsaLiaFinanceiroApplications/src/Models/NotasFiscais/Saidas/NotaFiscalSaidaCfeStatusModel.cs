/*
 * Pendente aliases Enviado at 0, and Cancelado follows as 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaCfeStatusModel
    {
        Enviado = 0,
        Pendente = Enviado,
        Cancelado
    }
}
