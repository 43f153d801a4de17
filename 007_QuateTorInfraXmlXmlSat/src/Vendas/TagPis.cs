/*
 * Writes the PIS group for one item. The trimmed CST selects among rate-based (PISAliq),
 * quantity-based (PISQtde), non-taxed (PISNT), simplified-regime (PISSN) and other (PISOutr)
 * forms, and each form carries only the fields that apply to it.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;
using System;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag de Pis do item de Venda
    /// </summary>
    public class TagPis
    {
        public static string GerarGrupoTag(VendaItemPis itemPis)
        {
            StringBuilder retorno = new StringBuilder(); 

            // This trims the Cst on the object passed in, so the caller sees the trimmed value
            // afterwards. A null Cst throws NullReferenceException here.
            itemPis.Cst = itemPis.Cst.Trim();

            retorno.Append("<PIS>");

            // A CST that matches no case leaves just "<PIS></PIS>".
            switch (itemPis.Cst)
            {
                case "01":
                case "02":
                case "05":
                    retorno.Append("<PISAliq>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemPis.Cst));
                    retorno.Append(TextoTagXml.GerarTag("vBC", itemPis.ValorBaseDeCalculo, 2));
                    // The percentage is divided by 100, so a stored 1.65 is written as 0.0165.
                    retorno.Append(TextoTagXml.GerarTag("pPIS", itemPis.AliquotaPercetual/100, 4));
                    retorno.Append("</PISAliq>");
                    break;
                case "03":
                    retorno.Append("<PISQtde>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemPis.Cst));
                    // The quantity form uses the sold quantity and a per-unit amount, not a
                    // percentage.
                    retorno.Append(TextoTagXml.GerarTag("qBCProd", itemPis.QuantidadeVendida, 4));
                    retorno.Append(TextoTagXml.GerarTag("vAliqProd", itemPis.AliquotaReal, 4));
                    retorno.Append("</PISQtde>");
                    break;
                case "04":
                case "06":
                case "07":
                case "08":
                case "09":
                    // The non-taxed CSTs carry only the code, with no base or rate.
                    retorno.Append("<PISNT>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemPis.Cst));
                    retorno.Append("</PISNT>");
                    break;
                case "49":
                    // CST 49 also carries only the code, inside PISSN.
                    retorno.Append("<PISSN>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemPis.Cst));
                    retorno.Append("</PISSN>");

                    break;
                case "99":
                    // CST 99 writes the same base and percentage-to-fraction rate as PISAliq, but
                    // inside PISOutr.
                    retorno.Append("<PISOutr>");
                    retorno.Append(TextoTagXml.GerarTag("CST", itemPis.Cst));
                    retorno.Append(TextoTagXml.GerarTag("vBC", itemPis.ValorBaseDeCalculo, 2));
                    retorno.Append(TextoTagXml.GerarTag("pPIS", itemPis.AliquotaPercetual / 100, 4));
                    retorno.Append("</PISOutr>");
                    break;


            }

            retorno.Append("</PIS>");


            return retorno.ToString();
        }
    }
}
