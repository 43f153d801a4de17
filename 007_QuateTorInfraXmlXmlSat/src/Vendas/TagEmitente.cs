/*
 * Writes the emit group from the seller's data in a fixed element order: CNPJ, IE, IM, the
 * optional cRegTribISSQN, then indRatISSQN.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag Emitente do CF-e
    /// </summary>
    public class TagEmitente
    {

        public static string GerarGrupoTag(VendaEmitente emitente)
        {
            StringBuilder retorno = new StringBuilder(); 
            retorno.Append("<emit>");

            retorno.Append(TextoTagXml.GerarTag("CNPJ", emitente.Cnpj));
            retorno.Append(TextoTagXml.GerarTag("IE", emitente.InscricaoEstadual));
            retorno.Append(TextoTagXml.GerarTag("IM", emitente.InscricaoMunicipal));

            // A RegimeIssQnId of 0 leaves cRegTribISSQN out; any other id is written as its
            // decimal number. RegimeIssQn must be non-null, because it is read unconditionally.
            if (emitente.RegimeIssQn.RegimeIssQnId != 0)
            {
                retorno.Append(TextoTagXml.GerarTag("cRegTribISSQN", emitente.RegimeIssQn.RegimeIssQnId.ToString()));
            }

            retorno.Append(TextoTagXml.GerarTag("indRatISSQN", emitente.IndicadorRateio.ToString()));

            retorno.Append("</emit>");

            return retorno.ToString();
        }

    }
}
