/*
 * Writes the ide group: the software house CNPJ and the signAC signature from the SAT
 * configuration, plus the checkout number.
 */
using QuateTor.Domain.Entities.Sats;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag de identificação
    /// </summary>
    public class TagInformacoesIndentificacao
    {
        public static string GerarGrupoTag(SatConfiguracao satConfiguracao, int PdvId)
        {
            var retorno = new StringBuilder(); 
            retorno.Append("<ide>");
            retorno.Append(TextoTagXml.GerarTag("CNPJ", satConfiguracao.CnpjSoftwareHouse));
            retorno.Append(TextoTagXml.GerarTag("signAC", satConfiguracao.AssinaturaAc));
            // "D3" pads with leading zeros, so PdvId 7 becomes "007". A value of 1000 or more
            // keeps all its digits, for example "1234".
            retorno.Append(TextoTagXml.GerarTag("numeroCaixa", PdvId.ToString("D3")));
            retorno.Append("</ide>");

            return retorno.ToString();
        }
    }
}
