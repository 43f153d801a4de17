/*
 * Manages CEST rows holding codigo, ncm_sh and descricao in Firebird through FbAdoPDVContext, with
 * SQL built as text and every method opening its own context in a using block. IncluirMuitos sends
 * all inserts in one batch, and ExcluirTodos empties the table and then resets the GEN_CEST_ID
 * generator. Reads copy the reader into a list before the context closes.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Infra.Data.Contexts;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuateTor.Infra.Data.Repositories.Geral
{
    public class CestRepository : ICestRepository
    {
        private FbAdoPDVContext _db;

        string StrSelect
        {
            get { return "select c.cest_id, c.codigo, c.ncm_sh, c.descricao from cest c "; }
        }
  
        /// <summary>
        /// Builds one insert statement per item, each on its own line, and runs them together
        /// through ExecutaComandoLote; cest_id is left out of the column list. All three values are
        /// quoted text, so each is escaped.
        /// </summary>
        public void IncluirMuitos(IEnumerable<Cest> ncmIbpts)
        {
            StringBuilder strsql = new StringBuilder();
            foreach (Cest ibpt in ncmIbpts)
            {
                string values = string.Format("insert into cest (codigo, ncm_sh, descricao ) values ('{0}', '{1}', '{2}'); "
                        , EscaparAspas(ibpt.Codigo), EscaparAspas(ibpt.NcmSh), EscaparAspas(ibpt.Descricao));
                strsql.AppendLine(values);
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(strsql);
            }
        }

        public void ExcluirTodos()
        {
            string strsql = "delete from cest";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strsql);
            }

            // The reset follows the delete so numbering starts again for the now empty table.
            ZerarGenerator();
        }

        public Cest ObterPorId(int cestId)
        {
            string strsql = string.Format(" where c.cest_id = {0}", cestId);
            using (_db = new FbAdoPDVContext())
            {
                // Returns null when no row has that id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strsql)).FirstOrDefault();
            }
        }

        public Cest ObterPorCodigo(string codigo)
        {
            // codigo is a text column, so the value is quoted and escaped and must match the
            // stored text exactly.
            string strsql = string.Format(" where c.codigo = '{0}'", EscaparAspas(codigo));
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strsql)).FirstOrDefault();
            }
        }

        public IEnumerable<Cest> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        private IEnumerable<Cest> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<Cest>();

            while (dr.Read())
            {
                var item = new Cest();
                // cest_id must hold a value, as DBNull becomes an empty string that int.Parse
                // rejects; the text columns simply become empty strings when null.
                item.CestId = int.Parse(dr["cest_id"].ToString());
                item.Codigo = dr["codigo"].ToString();
                item.NcmSh = dr["ncm_sh"].ToString();
                item.Descricao = dr["descricao"].ToString();

                lista.Add(item);
            }

            return lista;
        }

        private void ZerarGenerator()
        {
            string strsql = "SET GENERATOR GEN_CEST_ID TO 0";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strsql);
            }
        }

        /// <summary>
        /// Doubles single quotes for SQL literals, e.g. a'b becomes a''b; null stays null.
        /// </summary>
        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
