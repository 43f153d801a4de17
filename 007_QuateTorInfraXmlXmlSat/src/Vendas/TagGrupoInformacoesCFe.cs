/*
 * Builds the complete CFe XML string for one sale. It opens CFe and infCFe, sets versaoDadosEnt
 * from the SAT configuration, and appends group fragments in a fixed order: ide, emit, dest,
 * entrega, det, total, pgto, infAdic. Each helper returns a ready-made string, and an optional
 * group with nothing to write returns an empty string, so the order of the appends is the element
 * order of the document.
 */
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Entities.Vendas;
using System.Text;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa o grupo de tags raiz do CF-e
    /// </summary>
    public class TagGrupoInformacoesCFe
    {
        /// <summary>
        /// Classe que implementa o grupo de tags raiz do CF-e
        /// </summary>
        /// <returns>XML do grupo de tags</returns>
        public static string GerarGrupoTag(Venda venda, SatConfiguracao satConfiguracao, EnumVisualizarProduto enumVisualizarProduto)
        {

            StringBuilder retorno = new StringBuilder(); 

            retorno.Append("<CFe>");
            // VersaoLayout is placed into the attribute as-is through string.Format.
            retorno.Append(string.Format("<infCFe versaoDadosEnt=\"{0}\">", satConfiguracao.VersaoLayout));

            retorno.Append(TagInformacoesIndentificacao.GerarGrupoTag(satConfiguracao, venda.PdvId));
            retorno.Append(TagEmitente.GerarGrupoTag(venda.Emitente));
            // The document number comes from the sale itself, but the name comes from its
            // Destinatario.
            retorno.Append(TagDestinatario.GerarGrupoTag(venda.ConsumidorCpfCnpj, venda.Destinatario.Nome));
            retorno.Append(TagEntregaDestinatario.GerarGrupoTag(venda.Destinatario.Endereco));
            // The company configuration supplies the calculation rule and tax regime. These decide
            // indRegra and which ICMS group each item gets.
            retorno.Append(TagGrupoDetalhamentoProdutoEServicos.GerarGrupoTag(venda.Itens, venda.Empresa.Configuracao.RegraCalculo, venda.Empresa.Configuracao.RegimeTributario, enumVisualizarProduto));
            retorno.Append(TagTotal.GerarGrupoTag(venda));
            // Payments are written from ObterPagamentosAgrupados, not from any raw payment list.
            retorno.Append(TagGrupoInformacoesPagamentos.GerarGrupoTag(venda.ObterPagamentosAgrupados()));
            retorno.Append(TagGrupoInformacoesAdicionais.GerarGrupoTag(venda));

            retorno.Append("</infCFe>");
            retorno.Append("</CFe>");

            return retorno.ToString();
        }
    }
}
