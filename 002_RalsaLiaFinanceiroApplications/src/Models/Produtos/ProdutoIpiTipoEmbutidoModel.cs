/*
 * IPI handling by declaration order: Normal is 0 and Embutido is 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoIpiTipoEmbutidoModel
    {
        Normal,
        Embutido
    }
}
