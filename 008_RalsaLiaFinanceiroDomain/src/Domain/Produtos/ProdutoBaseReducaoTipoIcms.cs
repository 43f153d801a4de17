/*
 * ICMS base-reduction mode, coded 0 to 2, where 0 means not used.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoBaseReducaoTipoIcms
    {
        NaoUsa = 0,
        Em = 1,
        Para = 2
    }
}
