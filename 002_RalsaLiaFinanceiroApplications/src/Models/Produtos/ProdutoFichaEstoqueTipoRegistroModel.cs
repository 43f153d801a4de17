/*
 * Record kinds are numbered 0 to 6 as listed; inserting a member renumbers every member after it.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoFichaEstoqueTipoRegistroModel
    {
        SaldoInicial,
        RegistrosEntradas,
        RegistrosSaidas,
        UsoEComsumo,
        EntradaProducao,
        SaidaProducao,
        PerdaProducao
    }
}
