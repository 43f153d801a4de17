/*
 * Turns stored CF-e XML text back into the Cfe read model. ObterCfe loads the text into an
 * XmlDocument and finds the CFe/infCFe element. It copies identifiers from the attached record
 * when one is present, then passes the same infCFe node to a separate reader for each group. The
 * string overload wraps raw XML with no record. ObterCfes maps each input in order.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;
using System.Xml;

namespace QuateTor.Infra.Xml.XmlSat.Sats.Leituras
{
    public class CfeXmlLeitura
    {
        public static Cfe ObterCfe(CfeXml cfeXml)
        {
            var xmlDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text, so no partial Cfe is ever returned.
            xmlDoc.LoadXml(cfeXml.Xml);

            // Names are matched without a namespace manager, so only elements in no namespace are
            // found. If there is no CFe root, SelectSingleNode returns null and the chained call
            // throws NullReferenceException.
            var noInfCFe = xmlDoc.SelectSingleNode("CFe").SelectSingleNode("infCFe");

            var arquivoCFe = new Cfe();

            if (cfeXml.Cfe != null)
            {
                arquivoCFe.CfeId = cfeXml.Cfe.CfeId;
                arquivoCFe.VendaId = cfeXml.Cfe.VendaId;
                arquivoCFe.CfeStatus = cfeXml.Cfe.Status;
                arquivoCFe.ChaveCancelamento = cfeXml.Cfe.ChaveCancelamento;   
            }

            var infCFe = new InfCfe();
            // Every reader below gets the same infCFe node and looks up its own child group under
            // it.
            infCFe = LeituraInfCfe.ObterInfCfe(noInfCFe);
            infCFe.Ide = LeituraIdentificacao.ObterIdentificacao(noInfCFe);
            infCFe.Emit = LeituraEmitente.ObterEmitente(noInfCFe);
            infCFe.Dest = LeituraDestinatario.ObterDestinatario(noInfCFe);
            infCFe.Det = LeituraDet.ObterDets(noInfCFe);
            infCFe.Total = LeituraTotal.ObterTotal(noInfCFe);
            infCFe.Pgto = LeituraPagamento.ObterPagamento(noInfCFe);
            infCFe.InfAdic = LerInformacaoAdicional.ObterinfCpl(noInfCFe);

            arquivoCFe.InfCfe = infCFe;

            return arquivoCFe;
        }

        public static Cfe ObterCfe(string xml)
        {
            // There is no record attached, so the identifier and status fields of the result keep
            // their defaults.
            return ObterCfe(new CfeXml {Xml = xml});
        }

        public static IEnumerable<Cfe> ObterCfes(IEnumerable<CfeXml> cfeXmls)
        {
            // The results are collected into a list before returning, so one malformed XML makes
            // the whole batch throw.
            var cfes = new List<Cfe>();
            foreach (var cfeXml in cfeXmls)
            {
                cfes.Add(ObterCfe(cfeXml));
            }

            return cfes;
        }
    }
}
