/*
 * Whether a stock-card entry was made automatically (0) or by hand (1).
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoFichaEstoqueOrigemRegistro
    {
        Automatico = 0,
        Manual = 1
    }
}
