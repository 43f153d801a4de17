/*
 * Persists NFC-e financial synchronisation records in the PDV Firebird database and reads them
 * back with their error history. Each public method opens its own FbAdoPDVContext in the shared
 * _db field. It then runs SQL text built with string.Format, or a parameterised FbCommand for
 * history rows. Reads append a where clause to StrSelect, whose left join gives one row per
 * history entry, and TransfomarEmLista folds rows with the same record id into one entity. Incluir
 * takes the new id from a Firebird generator through ObterNovoId before inserting.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Domain.Enums;

namespace QuateTor.Infra.Data.Repositories.Pdvs
{
    public class NfceSincronismoFinanceiroRepository : INfceSincronismoFinanceiroRepository
    {
        FbAdoPDVContext _db;

        /// <summary>
        /// Base query for every read method, which append their where clause to it; a record with
        /// no history still yields one row, with nfce_sinc_fin_hist_id coalesced to 0 and the other
        /// history columns null.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return "select nfce.nfce_sinc_financeiro_id, nfce.data_cadastro, nfce.hora_cadastro, nfce.venda_id, nfce.serie_nfce, nfce.numero_nfce, nfce.venda_status, nfce.sincronismo_status, " +
                        "coalesce(nsh.nfce_sinc_fin_hist_id, 0) as nfce_sinc_fin_hist_id, nsh.data as data_historico, nsh.hora as hora_historico, nsh.descricao as descricao_historico " +
                       "from nfce_sinc_financeiro nfce " +
                       "left join nfce_sinc_fin_hist nsh on (nsh.nfce_sinc_financeiro_id = nfce.nfce_sinc_financeiro_id) ";
            }
        }

        /// <summary>
        /// Writes the current date as dd.MM.yyyy and time as HH:mm:ss, and both statuses as
        /// GetHashCode, which for an int-backed enum is its numeric value; the same instance comes
        /// back with its new id, but the stored registration time is not set on it.
        /// </summary>
        public NfceSincronismoFinanceiro Incluir(NfceSincronismoFinanceiro nfce)
        {
            // ObterNovoId returns -1 when the generator query yields no row, and that value is
            // then used as the id.
            nfce.NfceSincronismoFinanceiroId = ObterNovoId();
            string str = string.Format("insert into nfce_sinc_financeiro (nfce_sinc_financeiro_id, data_cadastro, hora_cadastro, venda_id, serie_nfce, numero_nfce, venda_status, sincronismo_status ) " +
                                       "values ({0},'{1}','{2}',{3}, {4}, {5}, {6}, {7}); ",                                       
                                       nfce.NfceSincronismoFinanceiroId,
                                       DateTime.Now.Date.ToString("dd.MM.yyyy"),
                                       DateTime.Now.ToString("HH:mm:ss"),
                                       nfce.VendaId,
                                       nfce.SerieNfce,
                                       nfce.NumeroNfce,
                                       nfce.VendaStatus.GetHashCode(),
                                       nfce.SinconismoStatus.GetHashCode());

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(str);
            }

            return nfce;
        }

        /// <summary>
        /// Inserts one history row through named parameters, so Descricao travels as a VarChar
        /// value instead of being spliced into the SQL text; the history id column is not listed in
        /// the insert.
        /// </summary>
        public void IncluirHistoricoErro(NfceSincronismoFinanceiroHistoricoErro historico)
        {
            FbCommand cmd = new FbCommand();

            cmd.CommandText = "insert into nfce_sinc_fin_hist (nfce_sinc_financeiro_id, descricao, data, hora) " +
                              "values (@nfce_sinc_financeiro_id, @descricao, @data, @hora); ";

            cmd.Parameters.AddWithValue("@nfce_sinc_financeiro_id", historico.NfceSincronismoFinanceiroId);
            cmd.Parameters.AddWithValue("@data", DateTime.Now.Date.ToString("dd.MM.yyyy"));
            cmd.Parameters.AddWithValue("@hora", DateTime.Now.ToString("HH:mm:ss"));
            cmd.Parameters.Add("@descricao", FbDbType.VarChar).Value = historico.Descricao;

            try
            {
                _db = new FbAdoPDVContext();
                cmd.Connection = _db.ObterConnection();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message, so callers see neither
                // the original exception type nor its stack trace.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Disposes the context on both success and failure, taking the place of the using
                // block the other methods use.
                _db.Dispose();
            }
        }

        /// <summary>
        /// Keyed by record id, so at most the one matching record changes; an unknown id changes
        /// nothing.
        /// </summary>
        public void AlterarStatusSincronismo(long nfceSincronismoFinanceiroId, EnumNfceSincronismoStatus cfeSincronismoStatus)
        {
            string str = string.Format("update nfce_sinc_financeiro set sincronismo_status = {0} where nfce_sinc_financeiro_id = {1}; ",
                cfeSincronismoStatus.GetHashCode(), nfceSincronismoFinanceiroId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(str);
            }
        }

        /// <summary>
        /// Keyed by venda_id, so every record of that sale receives the new status.
        /// </summary>
        public void AlterarStatusVenda(long vendaId, EnumVendaStatus vendaStatus)
        {
            string str = string.Format("update nfce_sinc_financeiro set venda_status = {0} where venda_id = {1}; ",
                vendaStatus.GetHashCode(), vendaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(str);
            }
        }

        /// <summary>
        /// Removes every record of the sale; this method issues no delete against
        /// nfce_sinc_fin_hist.
        /// </summary>
        public void ExcluirPorVenda(long vendaId)
        {
            string str = string.Format("delete from nfce_sinc_financeiro where venda_id = {0}; ",
                vendaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(str);
            }
        }


        public IEnumerable<NfceSincronismoFinanceiro> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                // TransfomarEmLista builds a full List, so all rows are read before the using
                // block disposes the context.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect));
            }
        }

        public IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorSincronismoStatus(EnumNfceSincronismoStatus status)
        {
            string strWhere = string.Format(" where nfce.sincronismo_status = {0}", status.GetHashCode());

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + strWhere));
            }
        }


        public NfceSincronismoFinanceiro ObterPorVendaId(long vendaId)
        {
            string strWhere = string.Format(" where nfce.venda_id = {0}", vendaId);

            using (_db = new FbAdoPDVContext())
            {
                // Gives null when the sale has no record and the first one built when it has
                // several.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + strWhere)).FirstOrDefault();
            }
        }


        /// <summary>
        /// A new entity starts whenever a row's record id differs from the previous row's, and each
        /// row with a history id above 0 adds one history entry to the current entity. For example,
        /// rows A, A, B give two entities, and A holds two entries if both of its rows carry
        /// history. Grouping works only while a record's rows arrive one after another.
        /// </summary>
        private IEnumerable<NfceSincronismoFinanceiro> TransfomarEmLista(FbDataReader dr)
        {
            long currentCfeId = 0;
            NfceSincronismoFinanceiro csf = null;
            List<NfceSincronismoFinanceiro> lstcsf = new List<NfceSincronismoFinanceiro>();

            while (dr.Read())
            {
                if (currentCfeId != long.Parse(dr["nfce_sinc_financeiro_id"].ToString()))
                {
                    // currentCfeId is 0 only before the first row, so this skips adding the
                    // still-null csf when the first record starts.
                    if (currentCfeId > 0)
                        lstcsf.Add(csf);

                    csf = new NfceSincronismoFinanceiro();
                    csf.NfceSincronismoFinanceiroId = long.Parse(dr["nfce_sinc_financeiro_id"].ToString());

                    // Date and time are stored in separate columns and rebuilt as one value, e.g.
                    // 05/03/2024 and 14:20:00 give 05/03/2024 14:20:00; the combined value is
                    // parsed with the invariant culture.
                    csf.DataHoraCadastro = DateTime.Parse(DateTime.Parse(dr["data_cadastro"].ToString()).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " " + dr["hora_cadastro"].ToString(), CultureInfo.InvariantCulture);
                                        
                    csf.VendaId = long.Parse(dr["venda_id"].ToString());
                    csf.SerieNfce = int.Parse(dr["serie_nfce"].ToString());
                    csf.NumeroNfce = int.Parse(dr["numero_nfce"].ToString());

                    EnumVendaStatus vendaStatus;
                    EnumNfceSincronismoStatus sincronismoStatus;

                    // TryParse takes the stored number; if parsing fails, the status stays at the
                    // enum's default value 0.
                    Enum.TryParse(dr["venda_status"].ToString(), out vendaStatus);
                    Enum.TryParse(dr["sincronismo_status"].ToString(), out sincronismoStatus);

                    csf.VendaStatus = vendaStatus;
                    csf.SinconismoStatus = sincronismoStatus;
                }

                // 0 is the coalesced value from StrSelect and means the row carries no history
                // entry.
                if (long.Parse(dr["nfce_sinc_fin_hist_id"].ToString()) > 0)
                {
                    NfceSincronismoFinanceiroHistoricoErro historico = new NfceSincronismoFinanceiroHistoricoErro();
                    historico.NfceSincronismoFinanceiroHistoricoErroId = long.Parse(dr["nfce_sinc_fin_hist_id"].ToString());
                    historico.NfceSincronismoFinanceiroId = long.Parse(dr["nfce_sinc_financeiro_id"].ToString());
                    historico.DataHora = DateTime.Parse(DateTime.Parse(dr["data_historico"].ToString()).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " " + dr["hora_historico"].ToString(), CultureInfo.InvariantCulture);
                    historico.Descricao = dr["descricao_historico"].ToString();
                    
                    csf.HistoricoErros.Add(historico);
                }

                currentCfeId = long.Parse(dr["nfce_sinc_financeiro_id"].ToString());
            }

            // Adds the last entity, which no later id change in the loop adds; with no rows csf
            // stays null and an empty list is returned.
            if (csf != null)
                lstcsf.Add(csf);

            return lstcsf;
        }

        #region # Geração de ID

        /// <summary>
        /// Obtem um novo ID para NfceSincronismoFinanceiro
        /// </summary>
        /// <returns>Novo ID</returns>
        private long ObterNovoId()
        {
            // GEN_ID with step 1 advances the generator and returns the new value, and
            // RDB$DATABASE holds a single row, so each call consumes one id even if the insert
            // later fails.
            string str = "SELECT GEN_ID(GEN_NFCE_SINC_FINANCEIRO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(str);

                if (dr.Read())
                    return long.Parse(dr["id"].ToString());

                // Reached only when the single-row query returns nothing.
                return -1;
            }
        }

        #endregion
    }
}
