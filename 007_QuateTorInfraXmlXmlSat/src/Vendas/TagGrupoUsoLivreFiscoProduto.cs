/*
 * Builds up to two obsFiscoDet entries for a product. The ANP entry comes first, only for
 * SimplificadoNacional products, and the CEST entry follows when a code is present.
 */
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Validation.Geral;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa o Uso Livre do Fisco para Produtos
    /// </summary>
    public class TagGrupoUsoLivreFiscoProduto
    {
        public static string GerarGrupoTag(VendaItem item)
        {
            var retorno = new StringBuilder(); 

            if (item.Produto.Irpj == EnumProdutoIrpj.SimplificadoNacional)
            {
                retorno.Append("<obsFiscoDet xCampoDet=\"Cod.Produto ANP\">");

                // A blank or missing CodigoAnp is replaced by the fixed filler value below, so the
                // ANP entry is never written empty.
                if(!string.IsNullOrWhiteSpace(item.Produto.CodigoAnp))
                {
                    retorno.Append(TextoTagXml.GerarTag("xTextoDet", item.Produto.CodigoAnp));
                }
                else
                {
                    retorno.Append(TextoTagXml.GerarTag("xTextoDet", "999999999"));    
                }
                
                retorno.Append("</obsFiscoDet>");
            }

            // With no Cest, or an empty code, the method returns early. The result is then only
            // the ANP part, or an empty string.
            if (item.Produto.Cest == null || StringValidacao.StringEstaVazia(item.Produto.Cest.Codigo))
            {
                return retorno.ToString();
            }

            retorno.Append("<obsFiscoDet xCampoDet=\"Cod. CEST\">");
            retorno.Append(TextoTagXml.GerarTag("xTextoDet", item.Produto.Cest.Codigo));
            retorno.Append("</obsFiscoDet>");

            return retorno.ToString();
        }
    }
}
