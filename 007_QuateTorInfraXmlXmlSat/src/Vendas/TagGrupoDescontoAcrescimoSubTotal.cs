/*
 * Writes the DescAcrEntr group inside total for a sale-level discount or surcharge on the
 * subtotal.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag DescAcrEntr do CF-e
    /// </summary>
    public class TagGrupoDescontoAcrescimoSubTotal
    {
        public static string GerarGrupoTag(Venda venda)
        {
            StringBuilder retorno = new StringBuilder(); 
            // Only positive values count. For example, ValorDesconto 5.00 and ValorAcrescimo 0
            // give a group that holds only vDescSubtot, and zero or negative values on both give
            // an empty string.
            if (venda.ValorAcrescimo > 0 || venda.ValorDesconto > 0)
            {
                retorno.Append("<DescAcrEntr>");

                if (venda.ValorDesconto > 0)
                    retorno.Append(TextoTagXml.GerarTag("vDescSubtot", venda.ValorDesconto, 2));

                if (venda.ValorAcrescimo > 0)
                    retorno.Append(TextoTagXml.GerarTag("vAcresSubtot", venda.ValorAcrescimo, 2));

                retorno.Append("</DescAcrEntr>");
            }

            return retorno.ToString();
        }
    }
}
