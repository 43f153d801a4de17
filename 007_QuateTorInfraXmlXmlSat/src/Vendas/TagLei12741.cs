/*
 * Writes the bare vCFeLei12741 element with no wrapper. Its value is the sum of every item's
 * approximate tax total.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;
using System.Linq;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag Lei 12.741 do CF-e
    /// </summary>
    public class TagLei12741
    {
        public static string GerarGrupoTag(Venda venda)
        {
            var retorno = new StringBuilder();

            var totalValorAproximado = venda.Itens.Sum(x => x.ObterValorAproximado().ValorTotal);

            // The element is left out when the sum is zero or negative, which includes a sale with
            // no items.
            if (totalValorAproximado > 0)
                retorno.Append(TextoTagXml.GerarTag("vCFeLei12741", totalValorAproximado, 2));

            return retorno.ToString();
        }
    }
}
