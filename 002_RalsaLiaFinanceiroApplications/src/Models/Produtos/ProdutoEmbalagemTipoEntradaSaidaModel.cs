/*
 * By declaration order: EntradasSaidas is 0, Entradas is 1 and Saidas is 2.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoEmbalagemTipoEntradaSaidaModel
    {
        EntradasSaidas,
        Entradas,
        Saidas
    }
}
