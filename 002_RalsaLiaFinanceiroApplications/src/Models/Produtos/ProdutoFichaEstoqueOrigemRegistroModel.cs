/*
 * Origin of a stock-card entry by declaration order: Automatico is 0 and Manual is 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoFichaEstoqueOrigemRegistroModel
    {
        Automatico,
        Manual
    }
}
