/*
 * NFCe aliases Gerencaido at 1 and Teste is 2, so 0 names nothing.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais
{
    public enum StatusGerenciadorNotaFiscalTipoModel
    {
        Gerencaido = 1,
        Teste = 2,
        NFCe = Gerencaido
    }
}
