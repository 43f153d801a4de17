/*
 * History entry outcome with explicit values: Aguardando is 0, OK is 1 and Erro is 2.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceHistoricoStatusModel
    {
        Aguardando = 0,
        OK = 1,
        Erro = 2
    }
}
