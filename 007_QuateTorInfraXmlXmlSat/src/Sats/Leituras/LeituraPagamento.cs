/*
 * Reads the pgto element into a Pgto. Each MP child becomes an Mp, kept in document order, and
 * vTroco is read from pgto itself once the loop ends.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraPagamento
    {
        public static Pgto ObterPagamento(XmlNode noInfCFe)
        {
            XmlNode noPagamento = noInfCFe.SelectSingleNode("pgto");
            var pagamento = new Pgto();
            // When there are no MP children, Mp is set to an empty list, not null.
            var nodoMediooPagto = noPagamento.SelectNodes("MP");
            var mp = new List<Mp>();
            for (int i = 0; i < nodoMediooPagto.Count; i++)
            {
                var meioPagto = new Mp();
                // cMP and cAdmC stay as text and become empty when absent.
                meioPagto.cMP = nodoMediooPagto.Item(i).SelectSingleNode("cMP")==null?"":nodoMediooPagto.Item(i).SelectSingleNode("cMP").InnerText;
                // decimal.Parse uses the invariant culture, so "12.50" reads as 12.50
                // whatever the current culture is. A missing vMP
                // counts as 0.
                meioPagto.vMP = decimal.Parse(nodoMediooPagto.Item(i).SelectSingleNode("vMP") == null ? "0" : nodoMediooPagto.Item(i).SelectSingleNode("vMP").InnerText, CultureInfo.InvariantCulture);
                meioPagto.cAdmC = nodoMediooPagto.Item(i).SelectSingleNode("cAdmC") == null ? "" : nodoMediooPagto.Item(i).SelectSingleNode("cAdmC").InnerText;
                mp.Add(meioPagto);
            }
            // A missing vTroco counts as 0. Like vMP it is parsed with the invariant culture, so a
            // comma here is taken as a group separator, not a decimal point.
            pagamento.vTroco = decimal.Parse(noPagamento.SelectSingleNode("vTroco") == null ? "0" : noPagamento.SelectSingleNode("vTroco").InnerText, CultureInfo.InvariantCulture);
            pagamento.Mp = mp;
            return pagamento;
        }
    }
}
