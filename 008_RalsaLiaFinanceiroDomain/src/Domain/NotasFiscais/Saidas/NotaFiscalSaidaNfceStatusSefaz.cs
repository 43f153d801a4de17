/*
 * SEFAZ result codes kept as their raw numbers: 100, 103, 135 and 155.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceStatusSefaz
    {
        AceitaPelaSefazSemErro = 100,
        EnviouEVoltouComErro = 103,
        NotaFiscalCancelada = 135,
        NotaFiscalCancelada2 = 155
    }
}
