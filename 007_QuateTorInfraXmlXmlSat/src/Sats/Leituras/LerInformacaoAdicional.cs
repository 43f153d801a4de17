/*
 * Reads the infCpl text of the optional infAdic element into an InfAdic.
 */
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LerInformacaoAdicional
    {
        public static InfAdic ObterinfCpl(XmlNode noInfCFe)
        {
            XmlNode noInfAdic = noInfCFe.SelectSingleNode("infAdic");
            // Without infAdic, a fresh InfAdic is returned and infCpl is never assigned here. An
            // infAdic that lacks infCpl gives empty text instead.
            if (noInfAdic == null)
                return new InfAdic();

            var infAdic = new InfAdic
            {
                infCpl = noInfAdic.SelectSingleNode("infCpl") == null ? "" : noInfAdic.SelectSingleNode("infCpl").InnerText
            };
            return infAdic;
        }
    }
}
