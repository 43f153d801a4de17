/*
 * Tributado is 0, Isento is 1 and Outros is 2, unlike Isento at 2 in the IPI reduction status.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoStatusIpiModel
    {
        Tributado,
        Isento,
        Outros
    }
}
