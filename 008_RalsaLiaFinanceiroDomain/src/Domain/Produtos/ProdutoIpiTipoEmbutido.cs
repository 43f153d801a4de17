/*
 * IPI handling for a product: 0 normal, 1 embedded.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoIpiTipoEmbutido
    {
        Normal = 0,
        Embutido = 1
    }
}
