/*
 * Builds a Total from the total element. Eight amounts come from its ICMSTot child, vCFe comes
 * from total itself, and ObterDescontoAcrescimoEnt reads the optional DescAcrEntr block. Any
 * amount missing from the XML counts as 0.
 */
using System;
using System.Globalization;
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraTotal
    {
        public static Total ObterTotal(XmlNode noInfCFe)
        {
            XmlNode noTotal = noInfCFe.SelectSingleNode("total");
            // Both total and ICMSTot must be present, since their nodes are used without a null
            // check.
            XmlNode noIcmsTot = noTotal.SelectSingleNode("ICMSTot");

            var total = new Total();
            var icmsTot = new IcmsTot();


            // Amounts are parsed with the invariant culture, so "1.99" reads as 1.99 whatever the
            // current culture is.
            icmsTot.vICMS = Decimal.Parse(noIcmsTot.SelectSingleNode("vICMS") == null ? "0" : noIcmsTot.SelectSingleNode("vICMS").InnerText, CultureInfo.InvariantCulture);
            icmsTot.vProd = Decimal.Parse(noIcmsTot.SelectSingleNode("vProd") == null ? "0" : noIcmsTot.SelectSingleNode("vProd").InnerText, CultureInfo.InvariantCulture);
            icmsTot.vDesc = Decimal.Parse(noIcmsTot.SelectSingleNode("vDesc") == null ? "0" : noIcmsTot.SelectSingleNode("vDesc").InnerText, CultureInfo.InvariantCulture);
            icmsTot.vPIS = Decimal.Parse(noIcmsTot.SelectSingleNode("vPIS") == null ? "0" : noIcmsTot.SelectSingleNode("vPIS").InnerText, CultureInfo.InvariantCulture);
            icmsTot.vCOFINS = Decimal.Parse(noIcmsTot.SelectSingleNode("vCOFINS") == null ? "0" : noIcmsTot.SelectSingleNode("vCOFINS").InnerText, CultureInfo.InvariantCulture);
            icmsTot.vPISST = Decimal.Parse(noIcmsTot.SelectSingleNode("vPISST") == null ? "0" : noIcmsTot.SelectSingleNode("vPISST").InnerText, CultureInfo.InvariantCulture);
            icmsTot.vCOFINSST = Decimal.Parse(noIcmsTot.SelectSingleNode("vCOFINSST") == null ? "0" : noIcmsTot.SelectSingleNode("vCOFINSST").InnerText, CultureInfo.InvariantCulture);
            icmsTot.vOutro = Decimal.Parse(noIcmsTot.SelectSingleNode("vOutro") == null ? "0" : noIcmsTot.SelectSingleNode("vOutro").InnerText, CultureInfo.InvariantCulture);
            // vCFe is looked up under total, not under ICMSTot, so it must sit directly beneath
            // the total element.
            total.vCFe = Decimal.Parse(noTotal.SelectSingleNode("vCFe") == null ? "0" : noTotal.SelectSingleNode("vCFe").InnerText, CultureInfo.InvariantCulture);

            total.IcmsTot = icmsTot;
            // The total node is passed in, so DescAcrEntr is searched for as a child of total
            // despite the callee's parameter name.
            total.DescAcrEntr = ObterDescontoAcrescimoEnt(noTotal);
            return total;
        }

        static DescAcrEntr ObterDescontoAcrescimoEnt(XmlNode noInfCFe)
        {
            XmlNode noDescAcrEntr = noInfCFe.SelectSingleNode("DescAcrEntr");
            var descAcrEntr = new DescAcrEntr();

            // Without a DescAcrEntr element the object is returned as constructed, with none of
            // its three fields assigned here. When the element is present, each of its absent
            // fields becomes 0.
            if (noDescAcrEntr!=null )
            {
                descAcrEntr.vDescSubtot = Decimal.Parse(noDescAcrEntr.SelectSingleNode("vDescSubtot") == null ? "0" : noDescAcrEntr.SelectSingleNode("vDescSubtot").InnerText, CultureInfo.InvariantCulture);
                descAcrEntr.vAcresSubtot = Decimal.Parse(noDescAcrEntr.SelectSingleNode("vAcresSubtot") == null ? "0" : noDescAcrEntr.SelectSingleNode("vAcresSubtot").InnerText, CultureInfo.InvariantCulture);
                // This uses the same invariant parsing as above: "0.75" reads as 0.75, while
                // "0,75" would read as 75 because the comma is taken as a group separator.
                descAcrEntr.vCFeLei12741 = Decimal.Parse(noDescAcrEntr.SelectSingleNode("vCFeLei12741") == null ? "0" : noDescAcrEntr.SelectSingleNode("vCFeLei12741").InnerText, CultureInfo.InvariantCulture); ;
            }
            return descAcrEntr;
        }
    }
}
