/*
 * Turns the item nodes of a parsed receipt into Det objects. ObterDets walks every det child of
 * the node it is given, in document order. For each one it fills a Prod from that det's prod child
 * and attaches an Imposto that ObterImposto reads from the same det. Numbers here are parsed with
 * a comma as decimal separator after every dot is changed to a comma, unlike the payment and total
 * readers, which use the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraDet
    {
        /// <summary>
        /// This is shared by every call and never changed. With ',' as the decimal point, "12,50"
        /// parses as 12.50. Because every dot is swapped out first, the '.' group separator never
        /// meets a dot in the text.
        /// </summary>
        private static readonly NumberFormatInfo FormatoDecimal = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." };
        public static IEnumerable<Det> ObterDets(XmlNode noInfCFe)
        {
            XmlNodeList nodeProdsDet = noInfCFe.SelectNodes("det");
            var dets = new List<Det>();
            for (int i = 0; i < nodeProdsDet.Count; i++)
            {
                // Each det is expected to hold a prod child, and every product field below is read
                // through it.
                var noProduto = nodeProdsDet.Item(i).SelectSingleNode("prod");
                var prod = new Prod();
                var det = new Det();

                // Text fields default to empty text. Decimal fields below have their dots swapped
                // for commas and are parsed with a comma as decimal separator.
                prod.cProd = noProduto.SelectSingleNode("cProd") == null ? "" : noProduto.SelectSingleNode("cProd").InnerText;
                prod.cEAN = noProduto.SelectSingleNode("cEAN") == null ? "" : noProduto.SelectSingleNode("cEAN").InnerText;
                prod.xProd = noProduto.SelectSingleNode("xProd") == null ? "" : noProduto.SelectSingleNode("xProd").InnerText;
                prod.NCM = noProduto.SelectSingleNode("NCM") == null ? "" : noProduto.SelectSingleNode("NCM").InnerText;
                prod.CFOP = noProduto.SelectSingleNode("CFOP") == null ? "" : noProduto.SelectSingleNode("CFOP").InnerText;
                prod.uCom = noProduto.SelectSingleNode("uCom") == null ? "" : noProduto.SelectSingleNode("uCom").InnerText;
                // qCom, vDesc, vOutro, vItem, vRatDesc and vRatAcr fall back to "0" when absent. A
                // present "3.000" becomes "3,000" and parses as 3.
                prod.qCom = Decimal.Parse(noProduto.SelectSingleNode("qCom") == null ? "0" : noProduto.SelectSingleNode("qCom").InnerText.Replace(".", ","), FormatoDecimal);
                prod.vUnCom = Decimal.Parse(noProduto.SelectSingleNode("vUnCom") == null ? "" : noProduto.SelectSingleNode("vUnCom").InnerText.Replace(".", ","), FormatoDecimal);
                prod.vProd = Decimal.Parse(noProduto.SelectSingleNode("vProd") == null ? "" : noProduto.SelectSingleNode("vProd").InnerText.Replace(".", ","), FormatoDecimal);
                prod.indRegra = noProduto.SelectSingleNode("indRegra") == null ? "" : noProduto.SelectSingleNode("indRegra").InnerText;
                prod.vDesc = Decimal.Parse(noProduto.SelectSingleNode("vDesc") == null ? "0" : noProduto.SelectSingleNode("vDesc").InnerText.Replace(".", ","), FormatoDecimal);
                prod.vOutro = Decimal.Parse(noProduto.SelectSingleNode("vOutro") == null ? "0" : noProduto.SelectSingleNode("vOutro").InnerText.Replace(".", ","), FormatoDecimal);
                prod.vItem = Decimal.Parse(noProduto.SelectSingleNode("vItem") == null ? "0" : noProduto.SelectSingleNode("vItem").InnerText.Replace(".", ","), FormatoDecimal);
                prod.vRatDesc = Decimal.Parse(noProduto.SelectSingleNode("vRatDesc") == null ? "0" : noProduto.SelectSingleNode("vRatDesc").InnerText.Replace(".", ","), FormatoDecimal);
                prod.vRatAcr = Decimal.Parse(noProduto.SelectSingleNode("vRatAcr") == null ? "0" : noProduto.SelectSingleNode("vRatAcr").InnerText.Replace(".", ","), FormatoDecimal);
                // nItem is the 1-based position in the det list, so the first det gets 1; it is
                // not read from the XML.
                det.nItem = i + 1;
                det.Prod = prod;
                det.Imposto = ObterImposto(nodeProdsDet.Item(i));
                dets.Add(det);
            }
            return dets;
        }
        /// <summary>
        /// It is called with a det node despite the parameter name. It expects an imposto child
        /// there and reads only vItem12741, which defaults to 0 when absent and gets the same
        /// dot-to-comma swap.
        /// </summary>
        static Imposto ObterImposto(XmlNode noInfCFe)
        {
            XmlNode noImposto = noInfCFe.SelectSingleNode("imposto");
            var imposto = new Imposto
                {
                    vItem12741 = decimal.Parse(noImposto.SelectSingleNode("vItem12741") == null ? "0" : noImposto.SelectSingleNode("vItem12741").InnerText.Replace(".", ","), FormatoDecimal)
                };
            return imposto;
        }
    }
}
