/*
 * Builds the COFINS XML group of one sale item as a string: the CST is trimmed, a switch on it
 * picks the subgroup and its child tags, and each child is written by TextoTagXml.GerarTag, which
 * escapes text and formats numbers with a point and fixed decimals. Percentage rates are written
 * as fractions.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;
using System;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag de Cofins do item de Venda
    /// </summary>
    public class TagCofins
    {
        public static string GerarGrupoTag(VendaItemCofins itemCofins)
        {
            StringBuilder retorno = new StringBuilder(); 

            // Trims the caller's object in place so " 01" still matches a case; a null Cst throws
            // here before any tag is written.
            itemCofins.Cst = itemCofins.Cst.Trim();

            retorno.Append("<COFINS>");

            // CSTs outside the listed cases leave an empty "<COFINS></COFINS>".
            switch (itemCofins.Cst)
            {
                // Rate-based CSTs share one subgroup; CST 02 and 05 emit the same three tags as
                // 01.
                case "01":
                case "02":
                case "05":
                    retorno.Append("<COFINSAliq>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemCofins.Cst));
                    // Two decimals: a base of 10.5 becomes "10.50".
                    retorno.Append(TextoTagXml.GerarTag("vBC", itemCofins.ValorBaseDeCalculo, 2));
                    // The stored percentage becomes a fraction: 7.60 / 100 = 0.076, written
                    // "0.0760".
                    retorno.Append(TextoTagXml.GerarTag("pCOFINS", itemCofins.AliquotaPercetual/100, 4));
                    retorno.Append("</COFINSAliq>");
                    break;
                case "03":
                    retorno.Append("<COFINSQtde>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemCofins.Cst));
                    // Quantity-based COFINS uses the quantity and the real per-unit rate, both with 4
                    // decimals, and no base value.
                    retorno.Append(TextoTagXml.GerarTag("qBCProd", itemCofins.QuantidadeVendida, 4));
                    retorno.Append(TextoTagXml.GerarTag("vAliqProd", itemCofins.AliquotaReal, 4));
                    retorno.Append("</COFINSQtde>");
                    break;
                case "04":
                case "06":
                case "07":
                case "08":
                case "09":
                    // Non-taxed CSTs carry only the CST itself.
                    retorno.Append("<COFINSNT>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemCofins.Cst));
                    retorno.Append("</COFINSNT>");
                    break;
                case "49":
                    retorno.Append("<COFINSSN>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemCofins.Cst));
                    retorno.Append("</COFINSSN>");

                    break;
                case "99":
                    retorno.Append("<COFINSOutr>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemCofins.Cst));
                    retorno.Append(TextoTagXml.GerarTag("vBC", itemCofins.ValorBaseDeCalculo, 2));
                    // Same percentage-to-fraction conversion as the COFINSAliq case.
                    retorno.Append(TextoTagXml.GerarTag("pCOFINS", itemCofins.AliquotaPercetual / 100, 4));
                    retorno.Append("</COFINSOutr>");
                    break;


            }

            // Closed for every CST, matching the opening tag appended before the switch.
            retorno.Append("</COFINS>");


            return retorno.ToString();
        }
    }
}
