/*
 * Stock-card entry kinds: opening balance, inflows, outflows and own use at 0 to 3, then
 * production in, production out and production loss at 4 to 6.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoFichaEstoqueTipoRegistro
    {
        SaldoInicial = 0,
        RegistrosEntradas = 1,
        RegistrosSaidas = 2,
        UsoEComsumo = 3,

        EntradaProducao = 4,
        SaidaProducao = 5,
        PerdaProducao = 6
    }
}
