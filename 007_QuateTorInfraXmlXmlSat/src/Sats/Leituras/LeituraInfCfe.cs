/*
 * Reads four attributes of the infCFe node into a new InfCfe, with Id going into the Chave of its
 * id member.
 */
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class LeituraInfCfe
    {
        public static InfCfe ObterInfCfe(XmlNode noInfCFe)
        {
            // Each attribute must exist: the indexer returns null for a missing name, and reading
            // InnerText on that null then throws.
            var infCfe = new InfCfe
                {
                    versaoSB = noInfCFe.Attributes["versaoSB"].InnerText,
                    versaoDadosEnt = noInfCFe.Attributes["versaoDadosEnt"].InnerText,
                    versao = noInfCFe.Attributes["versao"].InnerText,
                };
            infCfe.id.Chave = noInfCFe.Attributes["Id"].InnerText;
            return infCfe;
        }
    }
}
