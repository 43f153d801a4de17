using System;
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraTotal
    {
        /// <summary>
        /// Reads the total node. total and its ICMSTot child are both required. Each absent amount
        /// becomes 0.
        /// </summary>
        public static Total ObterTotal(XmlNode noInfCFe)
        {
            XmlNode noTotal = noInfCFe.SelectSingleNode("total");
            XmlNode noIcmsTot = noTotal.SelectSingleNode("ICMSTot");

            var total = new Total();
            var icmsTot = new IcmsTot();


            // Dot-to-comma replacement plus current-culture parsing: "1.99" becomes "1,99". This
            // reads correctly only under a comma-decimal culture.
            icmsTot.vICMS = Decimal.Parse(noIcmsTot.SelectSingleNode("vICMS") == null ? "0" : noIcmsTot.SelectSingleNode("vICMS").InnerText.Replace(".", ","));
            icmsTot.vProd = Decimal.Parse(noIcmsTot.SelectSingleNode("vProd") == null ? "0" : noIcmsTot.SelectSingleNode("vProd").InnerText.Replace(".", ","));
            icmsTot.vDesc = Decimal.Parse(noIcmsTot.SelectSingleNode("vDesc") == null ? "0" : noIcmsTot.SelectSingleNode("vDesc").InnerText.Replace(".", ","));
            icmsTot.vPIS = Decimal.Parse(noIcmsTot.SelectSingleNode("vPIS") == null ? "0" : noIcmsTot.SelectSingleNode("vPIS").InnerText.Replace(".", ","));
            icmsTot.vCOFINS = Decimal.Parse(noIcmsTot.SelectSingleNode("vCOFINS") == null ? "0" : noIcmsTot.SelectSingleNode("vCOFINS").InnerText.Replace(".", ","));
            icmsTot.vPISST = Decimal.Parse(noIcmsTot.SelectSingleNode("vPISST") == null ? "0" : noIcmsTot.SelectSingleNode("vPISST").InnerText.Replace(".", ","));
            icmsTot.vCOFINSST = Decimal.Parse(noIcmsTot.SelectSingleNode("vCOFINSST") == null ? "0" : noIcmsTot.SelectSingleNode("vCOFINSST").InnerText.Replace(".", ","));
            icmsTot.vOutro = Decimal.Parse(noIcmsTot.SelectSingleNode("vOutro") == null ? "0" : noIcmsTot.SelectSingleNode("vOutro").InnerText.Replace(".", ","));
            // vCFe is read from total itself, not from ICMSTot.
            total.vCFe = Decimal.Parse(noTotal.SelectSingleNode("vCFe") == null ? "0" : noTotal.SelectSingleNode("vCFe").InnerText.Replace(".", ","));

            total.IcmsTot = icmsTot;
            // Receives the total node, so DescAcrEntr is looked up as a child of total.
            total.DescAcrEntr = ObterDescontoAcrescimoEnt(noTotal);
            return total;
        }

        /// <summary>
        /// DescAcrEntr is optional. When it is absent, a default object with unset amounts is
        /// returned instead of null.
        /// </summary>
        static DescAcrEntr ObterDescontoAcrescimoEnt(XmlNode noInfCFe)
        {
            XmlNode noDescAcrEntr = noInfCFe.SelectSingleNode("DescAcrEntr");
            var descAcrEntr = new DescAcrEntr();

            // Without this check, a coupon with no subtotal discount or surcharge would throw.
            if (noDescAcrEntr!=null )
            {
                descAcrEntr.vDescSubtot = Decimal.Parse(noDescAcrEntr.SelectSingleNode("vDescSubtot") == null ? "0" : noDescAcrEntr.SelectSingleNode("vDescSubtot").InnerText.Replace(".", ","));
                descAcrEntr.vAcresSubtot = Decimal.Parse(noDescAcrEntr.SelectSingleNode("vAcresSubtot") == null ? "0" : noDescAcrEntr.SelectSingleNode("vAcresSubtot").InnerText.Replace(".", ","));
                descAcrEntr.vCFeLei12741 = Decimal.Parse(noDescAcrEntr.SelectSingleNode("vCFeLei12741") == null ? "0" : noDescAcrEntr.SelectSingleNode("vCFeLei12741").InnerText.Replace(".", ",")); ;
            }
            return descAcrEntr;
        }
    }
}
