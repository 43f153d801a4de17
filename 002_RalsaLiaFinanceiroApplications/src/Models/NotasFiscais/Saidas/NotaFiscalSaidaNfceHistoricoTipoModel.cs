/*
 * Step values run 0 to 4, followed by sparse codes. Cancelamento2 and ErroNoCancelamento share 135
 * and 155 with NotaFiscalSaidaNfceStatusSefazModel.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceHistoricoTipoModel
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
