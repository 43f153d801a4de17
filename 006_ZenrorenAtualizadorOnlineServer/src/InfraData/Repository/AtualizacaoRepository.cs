/*
 * Reads and writes update records in a Firebird database by building SQL text and running it
 * through AtualizacaoSistemaContext, opening a new context for each operation. Every query starts
 * from StrSelect, which joins each update to its system, and appends a where clause;
 * TransfomarEmLista turns the resulting reader into Atualizacao objects. Inserting takes an id
 * from a database generator, clears the "last update" flag on the system's other rows, then stores
 * the new row as active and last. Text values go through EscaparTexto before being placed inside
 * quotes.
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
    public class AtualizacaoRepository : IAtualizacaoRepository
    {

        /// <summary>
        /// Holds whichever context was created most recently; each method assigns a fresh one in
        /// its using block, and Dispose disposes only that one.
        /// </summary>
        private AtualizacaoSistemaContext _db;

        public AtualizacaoRepository()
        {
            _db = new AtualizacaoSistemaContext();
        }

        /// <summary>
        /// Base query without a where clause; callers append a clause starting with " where", so
        /// the trailing space is needed. sistema.ativo is aliased to avoid clashing with
        /// atualizacao.ativo.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return "select a.*, s.nome, s.ativo as sistema_ativo from atualizacao a inner join sistema s on (s.sistema_id = a.sistema_id) ";
            }
        }


        /// <summary>
        /// Returns the same object with AtualizacaoId filled in. Registration date and time come
        /// from the clock, while ativo and ultima_atualizacao_do_sistema are always written as 1,
        /// whatever the object holds.
        /// </summary>
        public Atualizacao Incluir(Atualizacao obj)
        {

            obj.AtualizacaoId = ObterNovoId();

            // Dates are stored as "dd.MM.yyyy" text and times as "HH:mm:ss" text, in separate
            // columns. Status is written as its enum hash code and read back with Enum.TryParse.
            string sql = string.Format("insert into atualizacao " +
                " ( atualizacao_id, sistema_id, data_cadastro, hora_cadastro, data_liberacao, hora_liberacao, data_versao, hora_versao, versao, caminho_atualizacao, status_atualizacao, ativo, ultima_atualizacao_do_sistema ) " +
                " values ({0}, {1}, '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', {10}, {11}, {12}); ",
                obj.AtualizacaoId, obj.SistemaId,
                DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"),
                obj.DataHoraLiberacao.Date.ToString("dd.MM.yyyy"), obj.DataHoraLiberacao.ToString("HH:mm:ss"),
                obj.DataHoraVersao.Date.ToString("dd.MM.yyyy"), obj.DataHoraVersao.ToString("HH:mm:ss"),
                EscaparTexto(obj.Versao), EscaparTexto(obj.CaminhoAtualizacao), obj.StatusAtualizacao.GetHashCode(), 1, 1);


            // Runs before the insert, so the only row for this system still flagged as last is the
            // new one.
            DesmarcarTodasOutrasVersaoComoUltima(obj.SistemaId);
            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(sql);
            }

            return obj;

        }

        /// <summary>
        /// Clears the last-update flag on every row of the system, including inactive ones.
        /// </summary>
        public void DesmarcarTodasOutrasVersaoComoUltima(int sistemaId)
        {

            var sql = "update atualizacao set ultima_atualizacao_do_sistema = 0 where sistema_id = " + sistemaId;

            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        public void DesativarAtualizacao(int id)
        {
            string sql = string.Format("update atualizacao set ativo = 0 where atualizacao_id = {0}; ", id);

            using (_db = new AtualizacaoSistemaContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public Atualizacao ObterPorId(int id)
        {
            string sql = string.Format(" where a.atualizacao_id = {0} ", id);

            using (_db = new AtualizacaoSistemaContext())
            {
                // TransfomarEmLista copies every row into a list before the using block disposes
                // the context.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno((StrSelect + sql))).FirstOrDefault();
            }

        }

        /// <summary>
        /// With apenasAtivos false, no where clause is added, and inactive updates are returned as
        /// well.
        /// </summary>
        public IEnumerable<Atualizacao> ObterTodos(bool apenasAtivos = true)
        {
            var sql = " where a.ativo = 1 ";

            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno((StrSelect + (apenasAtivos ? sql : "" ))));
            }

        }

        /// <summary>
        /// Returns null unless the system's last-flagged update has status 2, is active, belongs to
        /// an active system and has a release date no later than today, so a future release stays
        /// hidden until its day.
        /// </summary>
        public Atualizacao ObterUltimaAtualizacaoPorSistemaId(int sistemaId)
        {
            string sql = string.Format(" where a.status_atualizacao = 2 and a.ativo = 1 and s.ativo = 1 and a.ultima_atualizacao_do_sistema = 1 " +
                " and a.sistema_id = {0} and data_liberacao <= '{1}'", sistemaId, DateTime.Now.Date.ToString("dd.MM.yyyy"));

            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno((StrSelect + sql))).FirstOrDefault();
            }

        }

        /// <summary>
        /// Gives at most one row per system only while a single row per system carries the
        /// last-update flag, which Incluir keeps.
        /// </summary>
        public IEnumerable<Atualizacao> ObterUltimaAtualizacaoDeTodosSistemas()
        {
            var sql = " where a.status_atualizacao = 2 and a.ativo = 1 and s.ativo = 1 and a.ultima_atualizacao_do_sistema = 1 ";

            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno((StrSelect + sql)));
            }

        }

        /// <summary>
        /// Unlike the other lookups, this one does not check whether the system is active or
        /// whether the row is flagged as last.
        /// </summary>
        public Atualizacao ObterPorSistemaIdEVersao(int sistemaId, string versao)
        {
            string sql = string.Format(" where a.status_atualizacao = 2 and a.ativo = 1 and " +
                " a.sistema_id = {0} and " +
                " a.versao = '{1}' ", sistemaId, EscaparTexto(versao));

            using (_db = new AtualizacaoSistemaContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno((StrSelect + sql))).FirstOrDefault();
            }

        }

        private IEnumerable<Atualizacao> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            var lista = new List<Atualizacao>();

            while (dr.Read())
            {
                StatusAtualizacao status;

                // If the text does not parse, status keeps its default value.
                Enum.TryParse(dr["status_atualizacao"].ToString(), out status);

                // Each date and time pair is rebuilt by parsing the stored date, reformatting it
                // as "yyyy-MM-dd" and appending the stored time, such as "14:30:00", before
                // parsing the whole string again.
                var atualizacao = new Atualizacao
                {
                    AtualizacaoId = int.Parse(dr["atualizacao_id"].ToString()),
                    SistemaId = int.Parse(dr["sistema_id"].ToString()),
                    Sistema = new Sistema
                    {
                        SistemaId = int.Parse(dr["sistema_id"].ToString()),
                        Nome = dr["nome"].ToString(),
                        Ativo = (int.Parse(dr["sistema_ativo"].ToString()) == 0 ? false : true)
                    },
                    DataHoraCadastro = DateTime.Parse(DateTime.Parse(dr["data_cadastro"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_cadastro"].ToString()),
                    DataHoraLiberacao = DateTime.Parse(DateTime.Parse(dr["data_liberacao"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_liberacao"].ToString()),
                    DataHoraVersao = DateTime.Parse(DateTime.Parse(dr["data_versao"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_versao"].ToString()),
                    Versao = dr["versao"].ToString(),
                    CaminhoAtualizacao = dr["caminho_atualizacao"].ToString(),
                    StatusAtualizacao = status,
                    Ativo = (int.Parse(dr["ativo"].ToString()) == 0 ? false : true),
                    UltimaAtualizacaoDoSistema = (int.Parse(dr["ultima_atualizacao_do_sistema"].ToString()) == 0 ? false : true),
                };

                lista.Add(atualizacao);
            }

            return lista;
        }

        private int ObterNovoId()
        {

            // GEN_ID advances the GEN_ATUALIZACAO_ID generator by 1 and returns the new value;
            // RDB$DATABASE has a single row, so one value comes back.
            string sql = "SELECT GEN_ID(GEN_ATUALIZACAO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new AtualizacaoSistemaContext())
            {
                var dr = _db.ExecutaComandoComRetorno(sql);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }

                // Reached only if the query yields no row.
                return -1;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value fits inside a quoted SQL literal, so it's becomes
        /// it''s. Null stays null, and string.Format prints it as empty text.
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
