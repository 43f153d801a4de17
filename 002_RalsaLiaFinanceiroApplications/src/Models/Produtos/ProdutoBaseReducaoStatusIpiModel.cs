/*
 * Same layout as the ICMS variant: NaoUsa is 0, Isento is 2, Outros is 3, and 1 is unused.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoBaseReducaoStatusIpiModel
    {
        NaoUsa,
        Isento = 2,
        Outros
    }
}
