using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Xml.XmlSat.Vendas
{
    /// <summary>
    /// Classe que implementa a tag de ICMS de Venda
    /// </summary>
    public class TagIcms
    {
        /// <summary>
        /// Any regime other than RegimeNormal is routed to the Simples Nacional layout.
        /// </summary>
        public static string GerarGrupoTag(VendaItemIcms itemIcms, EnumRegimeTributario regimeTributario)
        {
            return regimeTributario == EnumRegimeTributario.RegimeNormal ? TagIcmsRegimeNormal.GerarGrupoTag(itemIcms) : TagIcmsSimplesNacional.GerarGrupoTag(itemIcms);
        }
    }
}
