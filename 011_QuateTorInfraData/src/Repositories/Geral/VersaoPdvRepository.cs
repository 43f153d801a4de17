/*
 * Reads the version text from the first row of versao_pdv in the PDV database. When there is no
 * row, the returned VersaoPdv keeps its default Versao rather than being null.
 */
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class VersaoPdvRepository : IVersaoPdvRepository
    {
        FbAdoPDVContext _bdPDV;
        public VersaoPdv ObterVersaoPdv()
        {
            string strSelect = "select versao from versao_pdv";
            VersaoPdv obj = new VersaoPdv();
            using (_bdPDV = new FbAdoPDVContext())
            {
                var dr = _bdPDV.ExecutaComandoComRetorno(strSelect);
                if (dr.Read())
                {
                    obj.Versao = dr["versao"].ToString();
                }

                return obj;
            }
        }
    }
}
