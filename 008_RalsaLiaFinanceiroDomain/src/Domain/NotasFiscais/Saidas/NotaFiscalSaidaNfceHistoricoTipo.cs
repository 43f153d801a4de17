/*
 * NFC-e history step kinds. Codes 0 to 4 cover log, XML generation, validation, sending and query;
 * 101, 102, 135 and 155 cover cancellation and voiding.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceHistoricoTipo
    {
        LogManual = 0,
        GeracaoXml = 1,
        ValidacaoXml = 2,
        EnvioDoXml = 3,
        ConsultaDaNfe = 4,
        Cancelamento1 = 101,
        Inutilizar = 102,
        Cancelamento2 = 135,
        ErroNoCancelamento = 155
    }
}
