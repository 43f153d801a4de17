/*
 * Manager state with explicit values: Fechado is 0, then four Aberto variants are numbered 1 to 4.
 */
namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais
{
    public enum StatusGerenciadorNotaFiscalStatusModel
    {
        Fechado = 0,
        AbertoSefazOn = 1,
        AbertoSefazOff = 2,
        AbertoParadoManualmente = 3,
        AbertoAtivadoManualmente = 4
    }
}
