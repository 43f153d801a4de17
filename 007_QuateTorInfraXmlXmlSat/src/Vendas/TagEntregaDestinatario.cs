/*
 * Builds the optional entrega group from the recipient address. It returns an empty string when
 * there is no street, so TagGrupoInformacoesCFe adds nothing to the document in that case.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag Entrega (Destinatario) do CF-e
    /// </summary>
    internal class TagEntregaDestinatario
    {
        /// <summary>
        /// entrega itself must be non-null, because Logradouro is read before any check.
        /// </summary>
        public static string GerarGrupoTag(VendaDestinatarioEndereco entrega)
        {
            var retorno = new StringBuilder(); 

            // Only Logradouro decides whether the group is written. Once it is present, number,
            // complement, district, city and UF are all written, even when they are empty.
            if (!string.IsNullOrWhiteSpace(entrega.Logradouro))
            {
                retorno.Append("<entrega>");

                retorno.Append(TextoTagXml.GerarTag("xLgr", entrega.Logradouro));
                retorno.Append(TextoTagXml.GerarTag("nro", entrega.Numero));
                retorno.Append(TextoTagXml.GerarTag("xCpl", entrega.Complemento));
                retorno.Append(TextoTagXml.GerarTag("xBairro", entrega.Bairro));
                retorno.Append(TextoTagXml.GerarTag("xMun", entrega.Municipio));
                retorno.Append(TextoTagXml.GerarTag("UF", entrega.Uf.ToString()));

                retorno.Append("</entrega>");
            }

            return retorno.ToString();
        }
    }
}
