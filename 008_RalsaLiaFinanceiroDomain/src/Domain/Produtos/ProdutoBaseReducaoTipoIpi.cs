/*
 * IPI base-reduction mode, with the same 0–2 codes as the ICMS version.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoBaseReducaoTipoIpi
    {
        NaoUsa = 0,
        Em = 1,
        Para = 2
    }
}
