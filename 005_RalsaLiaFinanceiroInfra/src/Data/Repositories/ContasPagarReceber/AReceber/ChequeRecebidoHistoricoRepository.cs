/*
 * Records and reads history entries for received checks in Firebird, with one row per event tied
 * to a check and a company. Incluir takes a new id from a generator and then inserts the row. The
 * two read methods send the shared _strSelect text, with or without a filter, through
 * TransfomarEmLista. Each call opens its own context in a using block and keeps it in the shared
 * _db field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Common.ValueObjects;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.ContasPagarReceber.AReceber
{
    public class ChequeRecebidoHistoricoRepository : IChequeRecebidoHistoricoRepository
    {
        /// <summary>
        /// Holds the context of the most recent operation; every method assigns a new one, and
        /// Dispose releases the last.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// Columns read by both query methods; a filter is appended after the table alias ch.
        /// </summary>
        private string _strSelect
        {
            get 
            {
                return
                    "select " +
                        "ch.id, " +
                        "ch.id_empresa, " +
                        "ch.id_cheque, " +
                        "ch.data_reg, " +
                        "ch.descricao " +
                    "from fnc_cheques_recebidos_hist ch ";
            }
        }

        /// <summary>
        /// Sets ChequeRecebidoHistoricoId from the generator before the insert text is built, and
        /// returns the same instance with that id set.
        /// </summary>
        public ChequeRecebidoHistorico Incluir(ChequeRecebidoHistorico chequeRecebidoHistorico)
        {
            chequeRecebidoHistorico.ChequeRecebidoHistoricoId = ObterNovoId();

            // Only Descricao goes through Escapar. DataRegistro is written as a dd.MM.yyyy
            // literal, so any time of day is not stored.
            string strSql =
                string.Format
                (
                    "insert into fnc_cheques_recebidos_hist " +
                    "(id, id_empresa, id_cheque, data_reg, descricao ) values " +
                    "({0}, {1}, {2}, '{3}', '{4}'); ",

                        chequeRecebidoHistorico.ChequeRecebidoHistoricoId,
                        chequeRecebidoHistorico.EmpresaId,
                        chequeRecebidoHistorico.ChequeId,
                        chequeRecebidoHistorico.DataRegistro.ToString("dd.MM.yyyy"),
                        Escapar(chequeRecebidoHistorico.Descricao)
                );

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }

            return chequeRecebidoHistorico;
        }

        /// <summary>
        /// Filters on id_cheque rather than id, so it deletes every history row of that check for
        /// the company in one statement.
        /// </summary>
        public void Excluir(int chequeRecebidoId, int empresaId)
        {
            string strSql = string.Format("delete from fnc_cheques_recebidos_hist where id_cheque = {0} and id_empresa = {1}", chequeRecebidoId, empresaId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Returns all history rows of one check within one company, fully read into a list before
        /// the context is disposed.
        /// </summary>
        public IEnumerable<ChequeRecebidoHistorico> ObterTodosPorChequeIdEEmpresaId(int chequeRecebidoId, int empresaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where ch.id_cheque = {0} and ch.id_empresa = {1} ", chequeRecebidoId, empresaId)));
            }
        }

        /// <summary>
        /// Unfiltered, covering all checks and companies.
        /// </summary>
        public IEnumerable<ChequeRecebidoHistorico> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Builds the whole list before returning, because the caller disposes the context right
        /// after. None of these columns is coalesced, so a null in any numeric or date column makes
        /// its Parse call throw.
        /// </summary>
        private IEnumerable<ChequeRecebidoHistorico> TransfomarEmLista(FbDataReader dr)
        {
            List<ChequeRecebidoHistorico> lCheques = new List<ChequeRecebidoHistorico>();

            while (dr.Read())
            {
                ChequeRecebidoHistorico chequeRecebidoHistorico = new ChequeRecebidoHistorico();

                chequeRecebidoHistorico.ChequeRecebidoHistoricoId = int.Parse(dr["id"].ToString());
                chequeRecebidoHistorico.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                chequeRecebidoHistorico.ChequeId = int.Parse(dr["id_cheque"].ToString());
                chequeRecebidoHistorico.DataRegistro = DateTime.Parse(dr["data_reg"].ToString());
                chequeRecebidoHistorico.Descricao = dr["descricao"].ToString();

                lCheques.Add(chequeRecebidoHistorico);
            }

            return lCheques;
        }

        /// <summary>
        /// Advances GEN_FNC_CHQS_REC_HIST_ID by 1 and returns the new value. If the single-row
        /// RDB$DATABASE select returns no row, it returns -1.
        /// </summary>
        private int ObterNovoId()
        {
            string strSql = "SELECT GEN_ID(GEN_FNC_CHQS_REC_HIST_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoContabilContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());
                else
                    return -1;
            }
        }

        /// <summary>
        /// Doubles single quotes so text fits inside a quoted SQL literal. Null stays null.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Releases the context that _db last held, if any.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
