/*
 * Invoice manager state: closed, or open with SEFAZ on, off, manually stopped or manually started.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais
{
    public enum StatusGerenciadorNotaFiscalStatus
    {
        Fechado = 0,
        AbertoSefazOn = 1,
        AbertoSefazOff = 2,
        AbertoParadoManualmente = 3,
        AbertoAtivadoManualmente = 4
    }
}
