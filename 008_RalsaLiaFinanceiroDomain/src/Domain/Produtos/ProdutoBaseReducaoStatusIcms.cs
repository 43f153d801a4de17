/*
 * ICMS base-reduction status: 0 unused, 2 exempt, 3 other; no member is 1.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoBaseReducaoStatusIcms
    {
        NaoUsa = 0,
        Isento = 2,
        Outros = 3
    }
}
