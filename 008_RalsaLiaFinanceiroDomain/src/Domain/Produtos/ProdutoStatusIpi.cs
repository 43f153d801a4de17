/*
 * Product IPI status, with the same taxed, exempt and other 0–2 codes as ICMS.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoStatusIpi
    {
        Tributado = 0,
        Isento = 1,
        Outros = 2
    }
}
