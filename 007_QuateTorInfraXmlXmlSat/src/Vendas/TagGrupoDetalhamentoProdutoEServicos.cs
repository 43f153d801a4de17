/*
 * Writes one det element per sale item, numbered from 1 in enumeration order, and each det holds
 * the prod group followed by the imposto group. An empty item list gives an empty string.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Vendas;
using System.Text;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag Detalhamento de Produto e Serviços
    /// </summary>
    public class TagGrupoDetalhamentoProdutoEServicos
    {
        public static string GerarGrupoTag(IEnumerable<VendaItem> itens, EnumRegraCalculo regraCalculo, EnumRegimeTributario regimeTributario, EnumVisualizarProduto enumVisualizarProduto)
        {
            StringBuilder retorno = new StringBuilder(); 

            // nItem comes from position, not from any item id, so three items always get 1, 2 and
            // 3.
            int seqItem = 1;
            foreach (var item in itens)
            {
                retorno.Append(string.Format("<det nItem=\"{0}\">", seqItem.ToString()));
                // The calculation rule and product display choice go to the product tag, and the
                // tax regime goes to the tax tag.
                retorno.Append(TagProduto.GerarGrupoTag(item, regraCalculo, enumVisualizarProduto));
                retorno.Append(TagImposto.GerarGrupoTag(item, regimeTributario));
                retorno.Append("</det>");
                seqItem++;
            }

            return retorno.ToString();
        }
    }
}
