/*
 * Reads and writes sat_marca rows. Each call opens its own FbAdoSATContext, and TransfomarEmLista
 * copies the rows into a list before the context is disposed. Excluir sets ativo to 0 rather than
 * deleting the row, and StrSelect has no ativo filter, so inactive rows still come back from
 * ObterTodos and ObterPorId.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Infra.Data.Contexts;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Sats
{
    public class SatMarcaRepository : ISatMarcaRepository
    {
        private FbAdoSATContext _db;

        public string StrSelect
        {
            get
            {
                return "select sm.sat_marca_id, sm.descricao, sm.ativo " +
                       "from sat_marca sm ";
            }
        }

        public void Incluir(SatMarca satMarca)
        {
            // sat_marca_id is left out, so the database must supply it, and that id is not copied
            // back to satMarca. ativo is always written as 1, whatever satMarca.Ativo holds.
            var strInsert = string.Format("insert into sat_marca ( descricao, ativo ) values (@descricao, {0}); ", 1);
            var cmd = new FbCommand();
            cmd.CommandText = strInsert;
            cmd.Parameters.AddWithValue("@descricao", satMarca.Descricao ?? string.Empty);
            using (_db = new FbAdoSATContext())
            {
                cmd.Connection = _db.ObterConnectionOpen();
                cmd.ExecuteNonQuery();
                _db.FecharConnectionOpen();
            }
        }

        public void Alterar(SatMarca satMarca)
        {
            // Writes descricao and the Ativo flag as 1 or 0 for the row with satMarca.SatMarcaId.
            // A null descricao is stored as an empty string.
            var strUpdate = string.Format("update sat_marca set descricao = @descricao, ativo = {0} where sat_marca_id = {1} ", (satMarca.Ativo ? 1 : 0), satMarca.SatMarcaId);
            var cmd = new FbCommand();
            cmd.CommandText = strUpdate;
            cmd.Parameters.AddWithValue("@descricao", satMarca.Descricao ?? string.Empty);
            using (_db = new FbAdoSATContext())
            {
                cmd.Connection = _db.ObterConnectionOpen();
                cmd.ExecuteNonQuery();
                _db.FecharConnectionOpen();
            }
        }

        public void Excluir(int satMarcaId)
        {
            var strUpdate = string.Format("update sat_marca set ativo = {0} where sat_marca_id = {1} ", 0, satMarcaId);
            using (_db = new FbAdoSATContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }

        public SatMarca ObterPorId(int satMarcaId)
        {
            var strWhere = string.Format(" where sm.sat_marca_id = {0} ", satMarcaId);
            using (_db = new FbAdoSATContext())
            {
                // Returns null when no row has that id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<SatMarca> ObterTodos()
        {
            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        private IEnumerable<SatMarca> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<SatMarca>();

            while (dr.Read())
            {
                var satMarca = new SatMarca();
                satMarca.SatMarcaId = int.Parse(dr["sat_marca_id"].ToString());
                satMarca.Descricao = dr["descricao"].ToString();
                // True only when the value read equals the string "1". NULL or a numeric value
                // gives false.
                satMarca.Ativo = dr["ativo"].Equals("1") ? true : false;

                lista.Add(satMarca);
            }

            return lista;
        }
    }
}
