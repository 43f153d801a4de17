/*
 * Chooses which identifier to show for a product: the reference or the barcode when that mode is
 * selected and the field is non-empty, otherwise Codigo.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Produtos
{
    public class ProdutoVisualiza
    {
        public static string ObterVisualizacaoProdutoRetorno(Produto produto, EnumVisualizarProduto enumVisualizarProduto)
        {
            var valor = produto.Codigo;
            // The enum is matched through GetHashCode against its members cast to int; any mode
            // that does not match keeps Codigo.
            switch (enumVisualizarProduto.GetHashCode())
            {
                case (int)EnumVisualizarProduto.Referencia:
                    valor = string.IsNullOrEmpty(produto.ReferenciaProduto) ? produto.Codigo : produto.ReferenciaProduto;
                    break;
                case (int)EnumVisualizarProduto.CodigoBarras:
                    valor = string.IsNullOrEmpty(produto.CodigoBarras) ? produto.Codigo : produto.CodigoBarras;
                    break;
            }
            return valor;
        }
    }
}
