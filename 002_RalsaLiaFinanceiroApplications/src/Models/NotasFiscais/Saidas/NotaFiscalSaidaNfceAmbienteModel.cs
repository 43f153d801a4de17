/*
 * Values are set explicitly to 1 and 2, so the default 0 matches neither member.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaNfceAmbienteModel
    {
        Producao = 1,
        Homologacao = 2
    }
}
