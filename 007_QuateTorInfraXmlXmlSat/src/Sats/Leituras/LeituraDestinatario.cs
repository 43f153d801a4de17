/*
 * Reads the dest group under infCFe into a Dest. Any missing CNPJ, CPF or xNome child becomes an
 * empty string.
 */
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraDestinatario
    {
        public static Dest ObterDestinatario(XmlNode noInfCFe)
        {
            // If infCFe has no dest element, noDest is null and the lookups below throw
            // NullReferenceException.
            var noDest = noInfCFe.SelectSingleNode("dest");

            return new Dest
            {
                CNPJ = noDest.SelectSingleNode("CNPJ") == null ? "" : noDest.SelectSingleNode("CNPJ").InnerText,
                CPF = noDest.SelectSingleNode("CPF") == null ? "" : noDest.SelectSingleNode("CPF").InnerText,
                xNome = noDest.SelectSingleNode("xNome") == null ? "" : noDest.SelectSingleNode("xNome").InnerText
            };
        }
    }
}
