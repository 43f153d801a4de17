/*
 * Builds the infAdic group. Its infCpl text joins a message with the approximate tax totals and a
 * message with the seller's name. The group is left out entirely when both messages are empty.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Text;
using System.Linq;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag Informações Adicionais do CF-e
    /// </summary>
    public class TagGrupoInformacoesAdicionais
    {
        /// <summary>
        /// Mensagem sobre o valor aproximado dos tributos e o Vendedor
        /// </summary>
        public static string GerarGrupoTag(Venda venda)
        {
            var retorno = new StringBuilder();
            // venda.Vendedor is dereferenced here, so it must be non-null even when no seller
            // message is wanted.
            var msg = MontarMensagemValorAproximado(venda);
            var mg = MontarMensagemVendedor(venda.Vendedor.Nome);


            if (!string.IsNullOrEmpty(msg) || !string.IsNullOrEmpty(mg))
            {
                retorno.Append("<infAdic>");
                // The two messages are concatenated directly. The seller text carries its own
                // leading space to separate it from the tax text.
                retorno.Append(TextoTagXml.GerarTag("infCpl", msg + mg));
                retorno.Append("</infAdic>");
            }


            return retorno.ToString();
        }

        private static string MontarMensagemValorAproximado(Venda venda)
        {

            // Each of the three sums calls ObterValorAproximado again for every item.
            var totalNacional = venda.Itens.Sum(x => x.ObterValorAproximado().ValorNacionalFederal);
            var totalImportado = venda.Itens.Sum(x => x.ObterValorAproximado().ValorImportadoFederal);
            var totalEstadual = venda.Itens.Sum(x => x.ObterValorAproximado().ValorEstadual);

            // The "N" format uses the current culture. For example, nacional 10.5, importado 0 and
            // estadual 3.2 under pt-BR give "Trib aprox R$: 10,50 Nacional Federal e 3,20
            // Estadual".
            var msg = "Trib aprox R$:";

            if (totalNacional > 0)
                msg += string.Format(" {0} Nacional Federal", totalNacional.ToString("N"));

            if (totalImportado > 0)
                msg += (string.IsNullOrEmpty(msg) ? " " : ", ") + string.Format("{0} Importado Federal", totalImportado.ToString("N"));

            if (totalEstadual > 0)
                msg += (string.IsNullOrEmpty(msg) ? " " : " e ") + string.Format("{0} Estadual", totalEstadual.ToString("N"));

            // When all three totals are zero, the prefix is discarded so that no tax text reaches
            // infCpl.
            if (totalNacional == 0 && totalImportado == 0 && totalEstadual == 0)
                msg = string.Empty;

            return msg;

        }

        /// <summary>
        /// A null or empty name gives an empty string, which leaves infAdic to depend only on the
        /// tax message.
        /// </summary>
        private static string MontarMensagemVendedor(string nomeVendedor)
        {

            if (!string.IsNullOrEmpty(nomeVendedor))
            {
                return string.Format(" VENDEDOR: {0}", nomeVendedor);
            }


            return "";
        }
    }
}
