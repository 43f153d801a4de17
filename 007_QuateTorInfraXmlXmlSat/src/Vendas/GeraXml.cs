using System.IO;
using System.Text;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Writes a sale as the CF-e XML that the SAT receives.
    /// </summary>
    public class GeraXml
    {
        public void Gera(Venda venda, Sat sat, string caminhoNomeArquivo, EnumVisualizarProduto enumVisualizarProduto)
        {
            File.WriteAllText(caminhoNomeArquivo, TagGrupoInformacoesCFe.GerarGrupoTag(venda, sat.SatConfiguracao, enumVisualizarProduto), new UTF8Encoding(false));
        }
    }
}
