/*
 * Writes the ICMS group for a company under the normal regime. The item's CST picks the inner
 * element.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag de ICMS em Regime Normal do item de Venda
    /// </summary>
    public class TagIcmsRegimeNormal
    {
        public static string GerarGrupoTag(VendaItemIcms itemIcms)
        {

            var retorno = new StringBuilder(); 
            retorno.Append("<ICMS>");

            // The match is exact and untrimmed. CSTs 00, 20 and 90 give ICMS00 with the rate, and
            // 40, 41, 50 and 60 give ICMS40 with no rate. Any other value, including null, leaves
            // just "<ICMS></ICMS>".
            switch (itemIcms.Cst)
            {
                case "00":
                case "20":
                case "90":
                    retorno.Append("<ICMS00>");
                    retorno.Append(TextoTagXml.GerarTag("Orig", itemIcms.Origem));
                    retorno.Append(TextoTagXml.GerarTag("CST", itemIcms.Cst));
                    retorno.Append(TextoTagXml.GerarTag("pICMS", itemIcms.Aliquota, 2));
                    retorno.Append("</ICMS00>");
                    break;

                case "40":
                case "41":
                case "50":
                case "60":
                    retorno.Append("<ICMS40>");
                    retorno.Append(TextoTagXml.GerarTag("Orig", itemIcms.Origem));
                    retorno.Append(TextoTagXml.GerarTag("CST", itemIcms.Cst));
                    retorno.Append("</ICMS40>");
                    break;
            }

            retorno.Append("</ICMS>");
            return retorno.ToString();
        }
    }
}
