/*
 * Writes the imposto group for one item: the approximate tax value first, then the ICMS, PIS and
 * COFINS groups in that order.
 */
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag de Imposto do item de Venda
    /// </summary>
    public class TagImposto
    {
        /// <summary>
        /// Grupo Imposto
        /// </summary>
        public static string GerarGrupoTag(VendaItem item, EnumRegimeTributario regimeTributario)
        {
            var retorno = new StringBuilder(); 
            retorno.Append("<imposto>");

            // TagLei12741 sums this same ValorTotal over all items for vCFeLei12741, so the
            // per-item values and the document total come from one source.
            retorno.Append(TextoTagXml.GerarTag("vItem12741", item.ObterValorAproximado().ValorTotal, 2));
            // item.Imposto must be non-null. The regime decides whether the normal or the
            // simplified ICMS group is written.
            retorno.Append(TagIcms.GerarGrupoTag(item.Imposto.Icms, regimeTributario));
            retorno.Append(TagPis.GerarGrupoTag(item.Imposto.Pis));
            retorno.Append(TagCofins.GerarGrupoTag(item.Imposto.Cofins));
            retorno.Append("</imposto>");

            return retorno.ToString();
        }
    }
}
