/*
 * Hands out SAT session numbers from the Firebird generator GEN_SESSAO, setting it back to 0 once
 * it has reached 999999.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories.Sats
{
    public class SatSessaoRepository : ISatSessaoRepository
    {
        FbAdoSATContext _db;

        /// <summary>
        /// Zera a sessão do CFe
        /// </summary>
        private void ResetaSessao()
        {
            int i = 0;

            using (_db = new FbAdoSATContext())
            {
                // GEN_ID with step 0 reads the current value without changing it.
                FbDataReader dr = _db.ExecutaComandoComRetorno("SELECT GEN_ID(GEN_SESSAO, 0) as ID FROM RDB$DATABASE");

                if (dr.Read())
                    i = int.Parse(dr["id"].ToString());
            }

            // Only an exact match resets the generator, so the next number issued after 999999 is
            // 1.
            if (i == 999999)
            {
                using (_db = new FbAdoSATContext())
                {
                    _db.ExecutaComandoComRetorno(string.Format("SET GENERATOR GEN_SESSAO TO {0}", 0));
                }
            }
        }

        /// <summary>
        /// Obtem uma nova sessão do SAT
        /// </summary>
        /// <returns>Novo ID</returns>
        public int ObterNovaSessao()
        {
            // Runs before each increment, so while only this method advances the generator the
            // numbers stay within 1 to 999999.
            ResetaSessao();

            string str = "SELECT GEN_ID(GEN_SESSAO, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoSATContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(str);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());

                return -1;
            }
        }
    }
}
