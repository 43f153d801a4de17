/*
 * Writes the ICMS group for a company under the simplified regime, choosing the inner element from
 * CSOSN instead of CST.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag de ICMS em Simples Nacional do item de Venda
    /// </summary>
    public class TagIcmsSimplesNacional
    {
        public static string GerarGrupoTag(VendaItemIcms itemIcms)
        {
            var retorno = new StringBuilder(); ;
            retorno.Append("<ICMS>");

            // The match is exact and untrimmed. CSOSNs 102, 300, 400 and 500 give ICMSSN102
            // without a rate, and 900 gives ICMSSN900 with pICMS. Any other value leaves an empty
            // "<ICMS></ICMS>".
            switch (itemIcms.Csosn)
            {
                case "102":
                case "300":
                case "400":
                case "500":
                    retorno.Append("<ICMSSN102>");
                    retorno.Append(TextoTagXml.GerarTag("Orig", itemIcms.Origem));
                    retorno.Append(TextoTagXml.GerarTag("CSOSN", itemIcms.Csosn));
                    retorno.Append("</ICMSSN102>");
                    break;

                case "900":
                    retorno.Append("<ICMSSN900>");
                    retorno.Append(TextoTagXml.GerarTag("Orig", itemIcms.Origem));
                    retorno.Append(TextoTagXml.GerarTag("CSOSN", itemIcms.Csosn));
                    retorno.Append(TextoTagXml.GerarTag("pICMS", itemIcms.Aliquota, 2));
                    retorno.Append("</ICMSSN900>");
                    break;
            }

            retorno.Append("</ICMS>");
            return retorno.ToString();
        }
    }
}
