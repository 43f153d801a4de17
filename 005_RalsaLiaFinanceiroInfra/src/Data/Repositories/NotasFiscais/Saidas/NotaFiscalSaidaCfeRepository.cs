/*
 * Stores and reads the CF-e record of an outgoing invoice in the Firebird table nf_saida_cfe.
 * Incluir and CancelarNotaFiscalSaidaCfe build parameterized FbCommand objects, open a new context
 * through ObterConexao and close it in a finally block. The read methods append a where clause to
 * the shared column list, run it with ExecutaComandoComRetorno inside a using block, and pass the
 * reader to TransfomarEmLista, which copies every row into a List before the context is disposed.
 * Each call assigns a new context to _db, so Dispose acts only on the one assigned last.
 * CancelarNotaFiscalSaidaCfe updates a row that Incluir wrote earlier, matched by id_nf_saida.
 */
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaCfeRepository : INotaFiscalSaidaCfeRepository, IDisposable
    {
        /// <summary>
        /// Holds the context of the most recent operation, because every method overwrites it with
        /// a new one.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// Shared column list that ends with a space, so callers can append " where ..." directly.
        /// The XML columns are not in it, so reads never load the stored XML files.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select sc.id_nf_saida, sc.id_venda_pdv, sc.id_fnc_pdv, sc.status, sc.chave_cfe, sc.versao_cfe, " +
                       "sc.numero_sessao, sc.data_recebimento_sefaz, sc.hora_recebimento_sefaz, sc.numero_cfe, sc.cpf_cnpj, " +
                       "sc.chave_cfe_cancelamento, sc.data_recebimento_cancelamento, sc.hora_recebimento_cancelamento from nf_saida_cfe sc ";
            }
        }

        /// <summary>
        /// Inserts one row and returns the same instance unchanged. The cancellation columns are
        /// left unset here and are filled later by CancelarNotaFiscalSaidaCfe.
        /// </summary>
        public NotaFiscalSaidaCfe Incluir(NotaFiscalSaidaCfe notaFiscalSaidaCfe)
        {
            var comandoSql = "insert into nf_saida_cfe (id_nf_saida, id_venda_pdv, id_fnc_pdv, status, chave_cfe, versao_cfe, " +
                             "arquivo_xml, numero_sessao, data_recebimento_sefaz, hora_recebimento_sefaz, numero_cfe, cpf_cnpj " +
                             ") values (@id_nf_saida, @id_venda_pdv, @id_fnc_pdv, @status, @chave_cfe, @versao_cfe, " +
                             "@arquivo_xml, @numero_sessao, @data_recebimento_sefaz, @hora_recebimento_sefaz, @numero_cfe, @cpf_cnpj)";

            var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            cmd.CommandText = comandoSql;

            // NotaFiscalSaida must be non-null, because its id is read to build the row key.
            cmd.Parameters.AddWithValue("@id_nf_saida", notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId);
            cmd.Parameters.AddWithValue("@id_venda_pdv", notaFiscalSaidaCfe.VendaPdvId);
            cmd.Parameters.AddWithValue("@id_fnc_pdv", notaFiscalSaidaCfe.PdvId);
            // Status is written as the integer from the enum's GetHashCode. TransfomarEmLista
            // reads it back with Enum.TryParse on the column text.
            cmd.Parameters.AddWithValue("@status", (int)notaFiscalSaidaCfe.Status.GetHashCode());
            cmd.Parameters.AddWithValue("@chave_cfe", notaFiscalSaidaCfe.ChaveCfe);
            cmd.Parameters.AddWithValue("@versao_cfe", notaFiscalSaidaCfe.VersaoCfe);
            cmd.Parameters.AddWithValue("@numero_sessao", notaFiscalSaidaCfe.NumeroSessao);
            cmd.Parameters.AddWithValue("@numero_cfe", notaFiscalSaidaCfe.NumeroCfe);
            cmd.Parameters.AddWithValue("@cpf_cnpj", notaFiscalSaidaCfe.CpfCnpj);

            // ArquivoXml must be non-null, because its Length sets the size of the binary
            // parameter before the value is bound.
            var arquivo_xml = cmd.Parameters.Add("@arquivo_xml", FirebirdSql.Data.FirebirdClient.FbDbType.Binary, notaFiscalSaidaCfe.ArquivoXml.Length);
            arquivo_xml.Value = notaFiscalSaidaCfe.ArquivoXml;

            // Both the date and the time parameters get the same full DateTime. TransfomarEmLista
            // rebuilds one value from the date of the first column and the text of the second.
            cmd.Parameters.AddWithValue("@data_recebimento_sefaz", notaFiscalSaidaCfe.DataHoraRecebimentoSefaz);
            cmd.Parameters.AddWithValue("@hora_recebimento_sefaz", notaFiscalSaidaCfe.DataHoraRecebimentoSefaz);

            try
            {
                // The context is created only after all parameters are bound, and the finally
                // block closes its connection whether ExecuteNonQuery succeeds or throws.
                _db = new FbAdoContabilContext();
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            catch (Exception exe)
            {
                // Callers receive a plain Exception that carries only the driver's message text.
                throw new Exception(exe.Message);
            }
            finally
            {
                _db.FecharConexao();
            }

            return notaFiscalSaidaCfe;
        }

        /// <summary>
        /// Sets status to Cancelada whatever Status the argument holds, and stores the cancellation
        /// XML, key and receipt time on the row matched by id_nf_saida. ExecuteNonQuery's
        /// affected-row count is not checked, so an id with no row raises no error here.
        /// </summary>
        public void CancelarNotaFiscalSaidaCfe(NotaFiscalSaidaCfe notaFiscalSaidaCfe)
        {
            var comandoSql = "update nf_saida_cfe set status = @status, cancelamento_xml = @cancelamento_xml, chave_cfe_cancelamento = @chave_cfe_cancelamento," +
                             "data_recebimento_cancelamento = @data_recebimento_cancelamento, hora_recebimento_cancelamento = @hora_recebimento_cancelamento " +
                             "Where id_nf_saida = @id_nf_saida";

            var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            cmd.CommandText = comandoSql;

            cmd.Parameters.AddWithValue("@status", (int)NotaFiscalSaidaCfeStatus.Cancelada.GetHashCode());

            // ArquivoXmlCancelamento must be non-null, because its Length is read to size the
            // parameter.
            var arquivo_xml = cmd.Parameters.Add("@cancelamento_xml", FirebirdSql.Data.FirebirdClient.FbDbType.Binary, notaFiscalSaidaCfe.ArquivoXmlCancelamento.Length);
            arquivo_xml.Value = notaFiscalSaidaCfe.ArquivoXmlCancelamento;

            cmd.Parameters.AddWithValue("@chave_cfe_cancelamento", notaFiscalSaidaCfe.ChaveCfeCancelamento);
            // As in Incluir, the same DateTime is bound to both the date and the time columns.
            cmd.Parameters.AddWithValue("@data_recebimento_cancelamento", notaFiscalSaidaCfe.DataHoraRecebimentoCancelamentoSefaz);
            cmd.Parameters.AddWithValue("@hora_recebimento_cancelamento", notaFiscalSaidaCfe.DataHoraRecebimentoCancelamentoSefaz);
            cmd.Parameters.AddWithValue("@id_nf_saida", notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId);

            try
            {
                _db = new FbAdoContabilContext();
                cmd.Connection = _db.ObterConexao();
                cmd.ExecuteNonQuery();
            }
            catch (Exception exe)
            {
                throw new Exception(exe.Message);
            }
            finally
            {
                _db.FecharConexao();
            }
        }

        /// <summary>
        /// Removes the CF-e rows of one invoice. The id is formatted straight into the SQL text.
        /// </summary>
        public void Excluir(int notaFiscalSaidaId)
        {
            string strSelect = string.Format("delete from nf_saida_cfe where id_nf_saida = {0}", notaFiscalSaidaId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSelect);
            }
        }

        /// <summary>
        /// Returns the CF-e of the given invoice, or null when TransfomarEmLista yields no rows.
        /// </summary>
        public NotaFiscalSaidaCfe ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId)
        {
            NotaFiscalSaidaCfe notaFiscalSaidaCfe;
            string comandoSql = _strSelect + string.Format(" where sc.id_nf_saida = {0} ", notaFiscalSaidaId);

            using (_db = new FbAdoContabilContext())
            {
                // TransfomarEmLista reads the whole reader into a List while the context is still
                // open, so the result stays usable after the using block ends.
                notaFiscalSaidaCfe = TransfomarEmLista(_db.ExecutaComandoComRetorno(comandoSql)).FirstOrDefault();
            }

            return notaFiscalSaidaCfe;
        }

        /// <summary>
        /// Looks up by sale id and PDV id together. When several rows match, the first one in
        /// reader order is returned; when none match, null is returned.
        /// </summary>
        public NotaFiscalSaidaCfe ObterPorVendaIdEPdvId(long vendaId, int pdvId)
        {
            NotaFiscalSaidaCfe notaFiscalSaidaCfe;
            string comandoSql = _strSelect + string.Format(" where sc.id_venda_pdv = {0} and sc.id_fnc_pdv = {1} ", vendaId, pdvId);

            using (_db = new FbAdoContabilContext())
            {
                notaFiscalSaidaCfe = TransfomarEmLista(_db.ExecutaComandoComRetorno(comandoSql)).FirstOrDefault();
            }

            return notaFiscalSaidaCfe;
        }

        /// <summary>
        /// No where clause is added, so every row in nf_saida_cfe is loaded into memory.
        /// </summary>
        public IEnumerable<NotaFiscalSaidaCfe> ObterTodos()
        {
            IEnumerable<NotaFiscalSaidaCfe> lstNotaFiscalSaidaCfe;
            
            using (_db = new FbAdoContabilContext())
            {
                lstNotaFiscalSaidaCfe = TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }

            return lstNotaFiscalSaidaCfe;
        }

        /// <summary>
        /// Advances the reader to its end and builds one entity per row. The XML properties keep
        /// their defaults, because the shared select does not return those columns.
        /// </summary>
        private IEnumerable<NotaFiscalSaidaCfe> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            NotaFiscalSaidaCfeStatus statusNotaFiscalSaidaCfe;
            var lstNotaFiscalSaidaCfe = new List<NotaFiscalSaidaCfe>();

            while (dr.Read())
            {
                var notaFiscalSaidaCfe = new NotaFiscalSaidaCfe();

                // NotaFiscalSaida is assumed to exist on a new instance. A NULL column turns into
                // an empty string, so int.Parse throws a FormatException.
                notaFiscalSaidaCfe.NotaFiscalSaida.NotaFiscalSaidaId = int.Parse(dr["id_nf_saida"].ToString());
                notaFiscalSaidaCfe.VendaPdvId = long.Parse(dr["id_venda_pdv"].ToString());
                notaFiscalSaidaCfe.PdvId = int.Parse(dr["id_fnc_pdv"].ToString());
                // When the text does not parse, TryParse sets the enum to its default value 0.
                Enum.TryParse(dr["status"].ToString(), out statusNotaFiscalSaidaCfe);
                notaFiscalSaidaCfe.Status = statusNotaFiscalSaidaCfe;
                notaFiscalSaidaCfe.ChaveCfe = dr["chave_cfe"].ToString();
                notaFiscalSaidaCfe.NumeroSessao = int.Parse(dr["numero_sessao"].ToString());
                // The date part is reformatted as yyyy-MM-dd and joined with the time column.
                // DateTime.Parse then reads it under the invariant culture, so the day and month
                // order does not depend on the server culture.
                notaFiscalSaidaCfe.DataHoraRecebimentoSefaz =
                    DateTime.Parse(DateTime.Parse(dr["data_recebimento_sefaz"].ToString()).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                        " " + dr["hora_recebimento_sefaz"].ToString(), CultureInfo.InvariantCulture);
                notaFiscalSaidaCfe.NumeroCfe = int.Parse(dr["numero_cfe"].ToString());
                notaFiscalSaidaCfe.CpfCnpj = dr["cpf_cnpj"].ToString();

                notaFiscalSaidaCfe.ChaveCfeCancelamento = dr["chave_cfe_cancelamento"].ToString();
                // The cancellation time is parsed only when a cancellation key is present. A NULL
                // key becomes an empty string, so uncancelled rows keep the default DateTime.
                if (!string.IsNullOrEmpty(notaFiscalSaidaCfe.ChaveCfeCancelamento))
                {
                    notaFiscalSaidaCfe.DataHoraRecebimentoCancelamentoSefaz =
                        DateTime.Parse(DateTime.Parse(dr["data_recebimento_cancelamento"].ToString()).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                            " " + dr["hora_recebimento_cancelamento"].ToString(), CultureInfo.InvariantCulture);
                }

                lstNotaFiscalSaidaCfe.Add(notaFiscalSaidaCfe);
            }

            return lstNotaFiscalSaidaCfe;
        }

        #region IDisposable Support
        /// <summary>
        /// Does nothing if called before any operation has assigned _db.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
        #endregion
    }
}
