/*
 * Outcome of an NFC-e history step: waiting, OK or error.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceHistoricoStatus
    {
        Aguardando = 0,
        OK = 1,
        Erro = 2
    }
}
