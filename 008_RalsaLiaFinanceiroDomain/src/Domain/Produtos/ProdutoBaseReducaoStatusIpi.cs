/*
 * IPI base-reduction status, with the same codes as the ICMS one: 0, 2 and 3.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoBaseReducaoStatusIpi
    {
        NaoUsa = 0,
        Isento = 2,
        Outros = 3
    }
}
