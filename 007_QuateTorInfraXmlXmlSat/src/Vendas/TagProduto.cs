/*
 * Writes the prod group for one sale item in a fixed order: code, barcode, description, NCM, CFOP,
 * unit, quantity, unit price, calculation rule, optional discount and other charges, then the
 * fiscal observation entries.
 */
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using System.Text;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que Implementa a tag de Produtos
    /// </summary>
    public class TagProduto
    {

        public static string GerarGrupoTag(VendaItem item, EnumRegraCalculo regraCalculo, EnumVisualizarProduto visualizarProduto)
        {
            StringBuilder retorno = new StringBuilder(); 

            retorno.Append("<prod>");

            // The visible product code depends on visualizarProduto. It is uppercased using the
            // current culture's casing rules.
            retorno.Append(TextoTagXml.GerarTag("cProd", ProdutoVisualiza.ObterVisualizacaoProdutoRetorno(item.Produto, visualizarProduto).ToUpper()));
            retorno.Append(TextoTagXml.GerarTag("cEAN", item.Produto.CodigoBarras));
            // Descricao is uppercased unconditionally, so it must be non-null.
            retorno.Append(TextoTagXml.GerarTag("xProd", item.Produto.Descricao.ToUpper()));

            // NCM is left out when the product has no Ncm.
            if (item.Produto.Ncm != null)
            {
                retorno.Append(TextoTagXml.GerarTag("NCM", item.Produto.Ncm.Codigo));
            }
            
            retorno.Append(TextoTagXml.GerarTag("CFOP", item.Cfop.ToString()));
            retorno.Append(TextoTagXml.GerarTag("uCom", item.UnidadeMedida.ToUpper()));
            retorno.Append(TextoTagXml.GerarTag("qCom", item.Quantidade, 4));
            
            // SimplificadoNacional products pass 3 as the last argument for vUnCom and all others
            // pass 2. The same condition adds the ANP entry in TagGrupoUsoLivreFiscoProduto.
            if (item.Produto.Irpj == EnumProdutoIrpj.SimplificadoNacional)
            {
                retorno.Append(TextoTagXml.GerarTag("vUnCom", item.ValorUnitario, 3));
            }
            else
            {
                retorno.Append(TextoTagXml.GerarTag("vUnCom", item.ValorUnitario, 2));
            }

            // indRegra is the uppercased text of regraCalculo.ToString().
            retorno.Append(TextoTagXml.GerarTag("indRegra", regraCalculo.ToString().ToUpper()));
     
            // Only positive item discounts and other charges are written. A zero value leaves the
            // element out.
            if (item.ValorDesconto > 0)
                retorno.Append(TextoTagXml.GerarTag("vDesc", item.ValorDesconto, 2));

            if (item.ValorOutro > 0)
                retorno.Append(TextoTagXml.GerarTag("vOutro", item.ValorOutro, 2));

            // The fiscal observation entries are appended last, just before prod closes.
            retorno.Append(TagGrupoUsoLivreFiscoProduto.GerarGrupoTag(item));

            retorno.Append("</prod>");

            return retorno.ToString();
        }
    }
}
