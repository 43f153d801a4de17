/*
 * Reads and updates the configuracao_inicial row, which holds a series, a starting number and a
 * flag saying whether that starting number is used. Each method builds its SQL text and runs it on
 * a new FbAdoNFCEContext that a using block disposes, so nothing carries over between calls. The
 * flag is stored as 1 or 0 and is read back as true only for 1.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Nfces
{
    public class NfceConfiguracaoInicialRepository : INfceConfiguracaoInicialRepository
    {
        #region Variáveis

        /// <summary>
        /// Each method's using block reassigns this field. After a call it points at a disposed
        /// context, so no method relies on its earlier value.
        /// </summary>
        private FbAdoNFCEContext _db;

        #endregion Variáveis

        #region Select

        public string StrSelect
        {
            get
            {
                return
                        "select c.configuracao_inicial_id, c.serie, c.numero_nfce_inicial, c.utilizar_numero_nfce_inicial from configuracao_inicial c ";
            }
        }

        #endregion Select

        #region Alterar

        public void Alterar(NfceConfiguracaoInicial nfceConfiguracaoInicial)
        {
            // Values are formatted straight into the SQL. For Serie 1, NumeroInicial 500, flag
            // true and id 1 this yields set serie = 1, numero_nfce_inicial = 500,
            // utilizar_numero_nfce_inicial = 1 where configuracao_inicial_id = 1.
            var strSql = string.Format("update configuracao_inicial set serie = {0}, numero_nfce_inicial = {1}, utilizar_numero_nfce_inicial = {2} where configuracao_inicial_id = {3} ",
                                                   nfceConfiguracaoInicial.Serie,
                                                   nfceConfiguracaoInicial.NumeroInicial,
                                                   nfceConfiguracaoInicial.UtilizarNumeroNfceInicial ? 1 : 0,
                                                   nfceConfiguracaoInicial.NfceConfiguracaoInicialId);

            using (_db = new FbAdoNFCEContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public void DesabilitarUtilizarNumeroNfceInicial(int nfceConfiguracaoInicialId)
        {
            // Clears only the flag; serie and numero_nfce_inicial keep their values.
            var strSql = $"update configuracao_inicial set utilizar_numero_nfce_inicial = 0 where configuracao_inicial_id = {nfceConfiguracaoInicialId} ";

            using (_db = new FbAdoNFCEContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        #endregion Alterar

        #region Obter

        public NfceConfiguracaoInicial ObterConfiguracao()
        {
            NfceConfiguracaoInicial item = null;

            using (_db = new FbAdoNFCEContext())
            {
                var dr = _db.ExecutaComandoComRetorno(StrSelect);

                // StrSelect has no where clause, so only the first row returned is read. When no
                // row comes back, the method returns null.
                if (dr.Read())
                {
                    item = new NfceConfiguracaoInicial();

                    item.NfceConfiguracaoInicialId = int.Parse(dr["configuracao_inicial_id"].ToString());
                    item.Serie = int.Parse(dr["serie"].ToString());
                    item.NumeroInicial = long.Parse(dr["numero_nfce_inicial"].ToString());
                    // A NULL column becomes an empty string through ToString, and int.Parse then
                    // throws FormatException.
                    item.UtilizarNumeroNfceInicial = int.Parse(dr["utilizar_numero_nfce_inicial"].ToString()) == 1 ? true : false;
                }
            }

            return item;
        }

        #endregion Obter
    }
}
