/*
 * Stores one sync record per sale, with its session, number, sale status and sync status, in
 * cfe_sinc_financeiro, and stores error history rows for those records in cfe_sinc_fin_hist.
 * Incluir takes a new key from a database generator through ObterNovoId before it inserts. The
 * status updates and the history insert then find records by that key or by sale id. Every read
 * runs StrSelect, a left join of records to their history with an optional where clause, and
 * TransfomarEmLista folds the joined rows back into one record per key with its history list. Each
 * call opens and disposes its own context in the thread-static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Entities;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Interfaces.Repositories.Sats;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class CfeSincronismoFinanceiroRepository : ICfeSincronismoFinanceiroRepository
    {
        // One per thread: the sync screen reads through this repository on the UI thread while its
        // background sync writes through the same instance, and a shared field let the two threads
        // run on, and close, each other's connection.
        [ThreadStatic]
        private static FbAdoPDVContext _db;

        /// <summary>
        /// The left join still gives one row for a record with no history, and coalesce turns that
        /// row's missing history key into 0, which TransfomarEmLista reads as no history. Callers
        /// append where clauses after the join, so filters must use the csf alias.
        /// </summary>
        public string StrSelect
        {
            get
            {
                var strSelect = "" +
                    "select "+
                    "	csf.cfe_sinc_financeiro_id, " +
                    "	csf.data_cadastro, " +
                    "	csf.hora_cadastro, " +
                    "	csf.venda_id, " +
                    "	csf.sessao_cfe, " +
                    "	csf.numero_cfe, " +
                    "	csf.venda_status, "+
                    "	csf.sincronismo_status, "+
                    "	coalesce(csh.cfe_sinc_fin_hist_id, 0) as cfe_sinc_fin_hist_id, "+
                    "	csh.data as data_historico, "+
                    "	csh.hora as hora_historico, "+
                    "	csh.descricao as descricao_historico "+
                    "from "+
                    "	cfe_sinc_financeiro csf "+
                    "	left join cfe_sinc_fin_hist csh on( csh.cfe_sinc_financeiro_id = csf.cfe_sinc_financeiro_id ) ";

                return strSelect;
            }
        }

        public CfeSincronismoFinanceiro Incluir(CfeSincronismoFinanceiro csf)
        {
            // The key comes from the generator before the insert and is written onto the passed
            // object, which is also the returned one. If the generator returns no row, -1 becomes
            // the key.
            csf.CfeSincronismoFinanceiroId = ObterNovoId();

            var strSql = "insert into cfe_sinc_financeiro (cfe_sinc_financeiro_id, data_cadastro, hora_cadastro, venda_id, sessao_cfe, numero_cfe, venda_status, sincronismo_status ) values "+
                "({0},'{1}','{2}',{3}, {4}, {5}, {6}, {7}); ";

            // Firebird reads the dd.MM.yyyy date as day.month.year; the date and time come from
            // the local clock at insert time, and both statuses are stored as their integer
            // values.
            strSql = string.Format(strSql, csf.CfeSincronismoFinanceiroId, DateTime.Now.Date.ToString("dd.MM.yyyy"), DateTime.Now.ToString("HH:mm:ss"), csf.VendaId, csf.SessaoCfe, csf.NumeroCfe, (int)csf.VendaStatus, (int)csf.SinconismoStatus);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }

            return csf;
        }

        public void IncluirHistoricoErro(CfeSincronismoFinanceiroHistoricoErro historico)
        {
            var fbCmd = new FbCommand();
            // No history key is sent, and the date and time come from the clock at the moment of
            // the call, not from the passed object.
            fbCmd.CommandText = "insert into cfe_sinc_fin_hist (cfe_sinc_financeiro_id, descricao, data, hora) values (@cfe_sinc_financeiro_id, @descricao, @data, @hora); ";

            fbCmd.Parameters.AddWithValue("@cfe_sinc_financeiro_id", historico.CfeSincronismoFinanceiroId);
            fbCmd.Parameters.AddWithValue("@data", DateTime.Now.Date.ToString("dd.MM.yyyy"));
            fbCmd.Parameters.AddWithValue("@hora", DateTime.Now.ToString("HH:mm:ss"));
            fbCmd.Parameters.Add("@descricao", FbDbType.VarChar).Value = historico.Descricao;

            try
            {
                _db = new FbAdoPDVContext();
                fbCmd.Connection = _db.ObterConnection();
                fbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message; finally disposes the context either way.
                throw new Exception(ex.Message);
            }
            finally { _db.Dispose(); }
        }


        public void AlterarStatusSincronismo(long cfeSincronismoFinanceiroId, EnumCfeSincronismoStatus cfeSincronismoStatus)
        {
            var strSql = String.Format("update cfe_sinc_financeiro set sincronismo_status = {0} where cfe_sinc_financeiro_id = {1}; ", (int)cfeSincronismoStatus, cfeSincronismoFinanceiroId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public void AlterarStatusVenda(long vendaId, EnumVendaStatus vendaStatus)
        {
            // This matches on venda_id rather than the record key, so every record of that sale
            // gets the new status.
            var strSql = String.Format("update cfe_sinc_financeiro set venda_status = {0} where venda_id = {1}; ", (int)vendaStatus, vendaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public IEnumerable<CfeSincronismoFinanceiro> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                // TransfomarEmLista fills a List before it returns, so the reader is fully read
                // while the context is still open.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        public IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorSincronismoStatus(EnumCfeSincronismoStatus status)
        {
            var where = String.Format(" where csf.sincronismo_status = {0}", (int)status);

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + where));
            }
        }

        public CfeSincronismoFinanceiro ObterPorVendaId(long vendaId)
        {
            var where = String.Format(" where csf.venda_id = {0}", vendaId);

            using (_db = new FbAdoPDVContext())
            {
                // Returns null when the sale has no record; when several records share the sale
                // id, the first one built is returned.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + where)).FirstOrDefault();
            }
        }


        /// <summary>
        /// A row whose key differs from the previous row's starts a new record, and any row with a
        /// history key above 0 adds an entry to the current record, so all rows of one record must
        /// arrive one after another. Example: rows (7, hist 0), (8, hist 3), (8, hist 4) give
        /// record 7 with no history and record 8 with two entries.
        /// </summary>
        private IEnumerable<CfeSincronismoFinanceiro> TransfomarEmLista(FbDataReader dr)
        {
            EnumCfeSincronismoStatus cfeSincronismoStatus;
            EnumVendaStatus vendaStatus;

            var cfeSincronismoFinanceiroId = 0L;
            CfeSincronismoFinanceiro csf = null;
            List<CfeSincronismoFinanceiro> lstTemp = new List<CfeSincronismoFinanceiro>();

            while (dr.Read())
            {
                if (cfeSincronismoFinanceiroId != long.Parse(dr["cfe_sinc_financeiro_id"].ToString()))
                {
                    // The previous key starts at 0, so on the first row there is no finished
                    // record to add yet.
                    if (cfeSincronismoFinanceiroId > 0)
                    {
                        lstTemp.Add(csf);
                    }

                    csf = new CfeSincronismoFinanceiro();
                    csf.CfeSincronismoFinanceiroId = long.Parse(dr["cfe_sinc_financeiro_id"].ToString());
                    // The date column is reformatted as yyyy-MM-dd and joined with the time text,
                    // for example "2024-03-05 14:07:30", then parsed again; that order reads the
                    // same in any culture.
                    csf.DataHoraCadastro = DateTime.Parse(DateTime.Parse(dr["data_cadastro"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_cadastro"].ToString());
                    csf.VendaId = long.Parse(dr["venda_id"].ToString());
                    csf.SessaoCfe = int.Parse(dr["sessao_cfe"].ToString());
                    csf.NumeroCfe = int.Parse(dr["numero_cfe"].ToString());
                    // When TryParse cannot read the value, the enum is left at its default value,
                    // zero, and no exception is thrown.
                    Enum.TryParse(dr["venda_status"].ToString(), out vendaStatus);
                    Enum.TryParse(dr["sincronismo_status"].ToString(), out cfeSincronismoStatus);
                    csf.VendaStatus = vendaStatus;
                    csf.SinconismoStatus = cfeSincronismoStatus;
                }

                if (long.Parse(dr["cfe_sinc_fin_hist_id"].ToString()) > 0)
                {
                    var csfh = new CfeSincronismoFinanceiroHistoricoErro();
                    csfh.CfeSincronismoFinanceiroHistoricoErroId = (long.Parse(dr["cfe_sinc_fin_hist_id"].ToString()));
                    csfh.CfeSincronismoFinanceiroId = long.Parse(dr["cfe_sinc_financeiro_id"].ToString());
                    csfh.DataHora = DateTime.Parse(DateTime.Parse(dr["data_historico"].ToString()).ToString("yyyy-MM-dd") + " " + dr["hora_historico"].ToString());
                    csfh.Descricao = dr["descricao_historico"].ToString();
                    csf.HistoricoErros.Add(csfh);
                }

                cfeSincronismoFinanceiroId = long.Parse(dr["cfe_sinc_financeiro_id"].ToString());
            }

            // No key change follows the last record, so it is added here; with no rows csf stays
            // null and the list is empty.
            if (csf != null)
            {
                lstTemp.Add(csf);
            }

            return lstTemp;
        }

        private long ObterNovoId()
        {
            // GEN_ID with step 1 advances the generator and returns the new value in a single-row
            // select; Firebird does not undo the increment if the later insert fails.
            string strSql = @"SELECT GEN_ID(GEN_CFE_SINC_FINANCEIRO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(strSql);

                if (dr.Read())
                {
                    return long.Parse(dr["id"].ToString());
                }
                else
                {
                    return -1;
                }
            }
        }
    }
}
