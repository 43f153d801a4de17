/*
 * Invoice manager mode: 1 managed, 2 test; there is no member for 0.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais
{
    public enum StatusGerenciadorNotaFiscalTipo
    {
        Gerencaido = 1,
        Teste = 2
    }
}
