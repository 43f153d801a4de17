/*
 * All values are explicit, so member order does not matter. Autorizado and
 * CANCELAMENTO_DE_NFCE_HOMOLOGADO are aliases equal to 100 and 135, and NaoDefinido is 0.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceStatusSefazModel
    {
        AceitaPelaSefazSemErro = 100,
        EnviouEVoltouComErro = 103,
        NotaFiscalCancelada = 135,
        NotaFiscalCancelada2 = 155,
        NaoDefinido = 0,
        Autorizado = AceitaPelaSefazSemErro,
        CANCELAMENTO_DE_NFCE_HOMOLOGADO = NotaFiscalCancelada,
        CLIENTE_SEFAZ_UTILIZA_SERVICO_CONTINGENCIA_SEFAZ = 114,
        RejeicaoCodigoOuCertificado = 280
    }
}
