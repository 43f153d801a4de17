/*
 * Looks up a product from one typed value, trying code, then barcode, then product reference, and
 * returns the first hit.
 */
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using System;

namespace QuateTor.Domain.Entities.Produtos.ProdutoPesquisas
{
    public class ProdutoPesquisaCodigoCodBarraReferencia
    {
        public static Produto ObterProduto(IProdutoService produtoService, string valor)
        {
            // Blank or whitespace input returns null without calling the service; other input is
            // trimmed once so every lookup sees the same value.
            if (String.IsNullOrWhiteSpace(valor))
            {
                return null;
            }

            valor = valor.Trim();

            var produto = new Produto();

            produto = produtoService.ObterPorCodigo(valor);

            // A miss is either null or a Produto with ProdutoId 0, and both fall through; if all
            // three miss, the last result is returned.
            if (produto == null || produto.ProdutoId == 0)
            {
                produto = produtoService.ObterPorCodigoBarras(valor);
            }
            if (produto == null || produto.ProdutoId == 0)
            {
                produto = produtoService.ObterPorReferenciaProduto(valor);
            }

            return produto;
        }
    }
}
