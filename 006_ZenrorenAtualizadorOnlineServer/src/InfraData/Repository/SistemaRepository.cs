/*
 * Stores and loads system records in a Firebird database through AtualizacaoSistemaContext,
 * building SQL text by hand and opening a new context for each call. Queries take StrSelect plus a
 * where clause, and TransfomarEmLista maps the rows to Sistema objects. Incluir gets its id from a
 * database generator before inserting, and Atualizar changes only the name and active flag.
 */
using Zenroren.AtualizadorOnline.Server.Domain;
using Zenroren.AtualizadorOnline.Server.InfraData.Context;
using Zenroren.AtualizadorOnline.Server.Interfaces.Repository;
using Zenroren.AtualizadorOnline.Server.Interfaces.Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenroren.AtualizadorOnline.Server.InfraData.Repository
{
    public class SistemaRepository : ISistemaRepository
    {
        /// <summary>
        /// Replaced by a new context in every method's using block; Dispose acts on the most recent
        /// one.
        /// </summary>
        private AtualizacaoSistemaContext _db;

        public SistemaRepository()
        {
            _db = new AtualizacaoSistemaContext();
        }

        public string StrSelect
        {
            get
            {
                return "select s.* from sistema s ";
            }
        }


        /// <summary>
        /// Fills SistemaId from the generator, then inserts the row with the current date and time
        /// and the object's own active flag, as 1 or 0.
        /// </summary>
        public Sistema Incluir(Sistema obj)
        {

            obj.SistemaId = ObterNovoId();

            string sql = string.Format("insert into sistema " +
                " ( sistema_id, data_cadastro, hora_cadastro, nome, ativo ) " +
                " values ({0}, '{1}', '{2}', '{3}', {4}); ",
                obj.SistemaId, 
                DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"),
                EscaparTexto(obj.Nome), obj.Ativo ? 1: 0);
            
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(sql);
            }

            return obj;

        }

        /// <summary>
        /// Only nome and ativo change; the registration date and time stay as first stored.
        /// </summary>
        public void Atualizar(Sistema obj)
        {

            string sql = string.Format("update sistema set nome = '{0}', ativo = '{1}' where sistema_id = {2}; ", EscaparTexto(obj.Nome), obj.Ativo ? 1 : 0, obj.SistemaId);

            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Returns null when no row matches the id.
        /// </summary>
        public Sistema ObterPorId(int id)
        {
            string sql = string.Format(" where s.sistema_id = {0} ", id);

            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(( StrSelect + sql))).FirstOrDefault();
            }
        }

        /// <summary>
        /// Passing false drops the filter, so inactive systems are listed too.
        /// </summary>
        public IEnumerable<Sistema> ObterTodos(bool apenasAtivos = true)
        {
            var sql = " where s.ativo = 1 ";

            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno((StrSelect + ( apenasAtivos ? sql: "" ))));
            }
        }

        /// <summary>
        /// Reads every row before returning, so the list stays usable after the caller's using
        /// block disposes the context. The date column is reformatted as "yyyy-MM-dd" and joined
        /// with the stored time text.
        /// </summary>
        private IEnumerable<Sistema> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            var lista = new List<Sistema>();

            while (dr.Read())
            {
                var arquivo = new Sistema
                {
                    SistemaId = int.Parse(dr["sistema_id"].ToString()),
                    DataHoraCadastro = DateTime.Parse(DateTime.Parse(dr["data_cadastro"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_cadastro"].ToString()),
                    Nome = dr["nome"].ToString(),
                    Ativo = (int.Parse(dr["ativo"].ToString()) == 0 ? false : true)
                };

                lista.Add(arquivo);
            }

            return lista;
        }

        private int ObterNovoId()
        {

            // Each call advances the GEN_SISTEMA_ID generator by 1, and the value is consumed even
            // if the insert that follows fails.
            string sql = "SELECT GEN_ID(GEN_SISTEMA_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new AtualizacaoSistemaContext())
            {
                var dr = _db.ExecutaComandoComRetorno(sql);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }

                // Reached only when the generator query returns no row.
                return -1;
            }
        }

        /// <summary>
        /// Doubles single quotes so names can sit inside a quoted SQL literal; null stays null and
        /// is printed as empty text by string.Format.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public void Dispose()
        {
            _db.Dispose();
        }
    }
}
