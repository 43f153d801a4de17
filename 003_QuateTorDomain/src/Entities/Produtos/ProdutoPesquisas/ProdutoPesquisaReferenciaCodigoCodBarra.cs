/*
 * Looks up a product from one typed value, trying product reference, then code, then barcode, and
 * returns the first hit.
 */
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;

namespace QuateTor.Domain.Entities.Produtos.ProdutoPesquisas
{
    public class ProdutoPesquisaReferenciaCodigoCodBarra
    {
        public static Produto ObterProduto(IProdutoService produtoService, string valor)
        {
            // Blank or whitespace input returns null without calling the service.
            if (string.IsNullOrWhiteSpace(valor))
            {
                return null;
            }

            valor = valor.Trim();

            var produto = new Produto();

            produto = produtoService.ObterPorReferenciaProduto(valor);

            // A miss is either null or a Produto with ProdutoId 0, and both fall through to the
            // next lookup; if all three miss, the last result is returned as is.
            if (produto == null || produto.ProdutoId == 0)
            {
                produto = produtoService.ObterPorCodigo(valor);
            }

            if (produto == null || produto.ProdutoId == 0)
            {
                produto = produtoService.ObterPorCodigoBarras(valor);
            }

            return produto;
        }
    }
}
