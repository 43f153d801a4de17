/*
 * Writes the total group: the optional subtotal discount or surcharge group, then the optional
 * vCFeLei12741. When neither applies, the result is just "<total></total>".
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa o Totalizador de Venda
    /// </summary>
    public class TagTotal
    {
        public static string GerarGrupoTag(Venda venda)
        {
            StringBuilder retorno = new StringBuilder(); 
            retorno.Append("<total>");
            retorno.Append(TagGrupoDescontoAcrescimoSubTotal.GerarGrupoTag(venda));
            retorno.Append(TagLei12741.GerarGrupoTag(venda));
            retorno.Append("</total>");

            return retorno.ToString();
        }

    }
}
