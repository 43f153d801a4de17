/*
 * Finds a product from a typed or scanned value. When a Balanca is given and the value is 13
 * characters long, the reference segment of the scale barcode is looked up first. That product is
 * returned only if it uses a scale. Otherwise one of six static search classes, chosen by the
 * configured EnumProdutoPesquisa, is run on the full value through the same IProdutoService.
 */
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Entities.Produtos.ProdutoPesquisas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;

namespace QuateTor.Domain.Entities.Produtos
{
    public class ProdutoPesquisa
    {
        private readonly IProdutoService _produtoService;
        private EnumProdutoPesquisa _enumProdutoPesquisa;

        public ProdutoPesquisa(IProdutoService produtoService, EnumProdutoPesquisa enumProdutoPesquisa = EnumProdutoPesquisa.CodBarra_Referencia_Codigo)
        {
            _produtoService = produtoService;
            _enumProdutoPesquisa = enumProdutoPesquisa;
        }

        public Produto ObterProduto(string valor, Balanca balanca = null)
        {
            Produto produto = null;

            // A null balanca skips the scale path; with a balanca, valor must not be null because
            // its Length is read. Example: "2123400123459" with a one-digit DigitoInicial and four
            // code digits looks up reference "1234".
            if (balanca != null && valor.Length == 13)
            {
                produto = _produtoService.ObterPorReferenciaProduto(ProdutoBalanca.ObterReferenciaProduto(valor, balanca));

                // Scale products return at once. Any other match is discarded and the ordered
                // search runs on the full value.
                if (produto != null && produto.UsaBalanca)
                {
                    return produto;
                }

                produto = null;
            }
            // Whenever the scale path did not return, produto is null at this point, so the
            // ordered search always runs in that case.
            if (produto == null || produto.ProdutoId == 0)
            {
                switch (_enumProdutoPesquisa)
                {
                    case EnumProdutoPesquisa.Codigo_Referencia_CodBarra:
                        produto = ProdutoPesquisaCodigoReferenciaCodBarra.ObterProduto(_produtoService, valor);
                        break;

                    case EnumProdutoPesquisa.Codigo_CodBarra_Referencia:
                        produto = ProdutoPesquisaCodigoCodBarraReferencia.ObterProduto(_produtoService, valor);
                        break;

                    case EnumProdutoPesquisa.Referencia_Codigo_CodBarra:
                        produto = ProdutoPesquisaReferenciaCodigoCodBarra.ObterProduto(_produtoService, valor);
                        break;

                    case EnumProdutoPesquisa.Referencia_CodBarra_Codigo:
                        produto = ProdutoPesquisaReferenciaCodBarraCodigo.ObterProduto(_produtoService, valor);
                        break;

                    case EnumProdutoPesquisa.CodBarra_Codigo_Referencia:
                        produto = ProdutoPesquisaCodBarraCodigoReferencia.ObterProduto(_produtoService, valor);
                        break;

                    case EnumProdutoPesquisa.CodBarra_Referencia_Codigo:
                        produto = ProdutoPesquisaCodBarraReferenciaCodigo.ObterProduto(_produtoService, valor);
                        break;

                    // Unlisted values leave produto as it was, which is null.
                    default:
                        break;
                }
            }

            // Callers must handle null here, because the chosen search class's result is returned
            // as is.
            return produto;
        }
    }
}
