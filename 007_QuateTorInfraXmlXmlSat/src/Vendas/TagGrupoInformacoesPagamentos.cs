/*
 * Wraps the MP entries in a pgto element. An empty payment collection still produces
 * "<pgto></pgto>".
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.FluxosCaixa;
using System.Text;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa o grupo de informações de pagamentos
    /// </summary>
    public class TagGrupoInformacoesPagamentos
    {
        public static string GerarGrupoTag(ICollection<Pagamento> pagamentos)
        {
            StringBuilder retorno = new StringBuilder(); 
            retorno.Append("<pgto>");
            retorno.Append(TagGrupoInformacoesMeiosPagamentoQuitacao.GerarGrupoTag(pagamentos));
            retorno.Append("</pgto>");

            return retorno.ToString();
        }
    }
}
