/*
 * Reads NFC-e history entries from nf_saida_nfe_historico, either all of them or those of one
 * invoice. Both queries append an optional where clause to the shared column list and run it in a
 * context scoped by a using block. TransfomarEmLista copies every row into a List before that
 * context is disposed. Nothing in this class writes to the table.
 */
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaNfceHistoricoRepository : INotaFiscalSaidaNfceHistoricoRepository, IDisposable
    {
        private FbAdoContabilContext _db;

        /// <summary>
        /// Shared column list that ends with a space, so a where clause can be appended directly.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select h.id, h.id_nf_saida, h.id_nf_saida_nfe, h.tipo, h.descricao, h.data_hora, h.status, h.log_evento, h.log_xml from nf_saida_nfe_historico h ";
            }
        }

        /// <summary>
        /// Returns an empty list, not null, when the invoice has no history rows.
        /// </summary>
        public IEnumerable<NotaFiscalSaidaNfceHistorico> ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId)
        {
            IEnumerable<NotaFiscalSaidaNfceHistorico> lstNotaFiscalSaidaNfceHistorico;
            string comandoSql = _strSelect + string.Format(" where h.id_nf_saida = {0} ", notaFiscalSaidaId);

            using (_db = new FbAdoContabilContext())
            {
                lstNotaFiscalSaidaNfceHistorico = TransfomarEmLista(_db.ExecutaComandoComRetorno(comandoSql));
            }

            return lstNotaFiscalSaidaNfceHistorico;
        }

        /// <summary>
        /// Loads every history row of every invoice, with no filter.
        /// </summary>
        public IEnumerable<NotaFiscalSaidaNfceHistorico> ObterTodos()
        {
            IEnumerable<NotaFiscalSaidaNfceHistorico> lstNotaFiscalSaidaNfceHistorico;

            using (_db = new FbAdoContabilContext())
            {
                lstNotaFiscalSaidaNfceHistorico = TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }

            return lstNotaFiscalSaidaNfceHistorico;
        }

        /// <summary>
        /// Consumes the reader to its end and maps one entry per row. The id columns and data_hora
        /// must be non-NULL, because a NULL becomes an empty string and int.Parse or DateTime.Parse
        /// then throws. DateTime.Parse is called without a culture, so the stored text must match
        /// the current culture.
        /// </summary>
        private IEnumerable<NotaFiscalSaidaNfceHistorico> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            NotaFiscalSaidaNfceHistoricoTipo historicoTipo;
            NotaFiscalSaidaNfceHistoricoStatus historicoStatus;
            var lstNotaFiscalSaidaNfceHistorico = new List<NotaFiscalSaidaNfceHistorico>();

            while (dr.Read())
            {
                var notaFiscalSaidaNfceHistorico = new NotaFiscalSaidaNfceHistorico();

                notaFiscalSaidaNfceHistorico.NotaFiscalSaidaNfceHistoricoId = int.Parse(dr["id"].ToString());
                notaFiscalSaidaNfceHistorico.NotaFiscalSaidaId = int.Parse(dr["id_nf_saida"].ToString());
                notaFiscalSaidaNfceHistorico.NotaFiscalSaidaNfceId = int.Parse(dr["id_nf_saida_nfe"].ToString());
                notaFiscalSaidaNfceHistorico.Descricao = dr["descricao"].ToString();
                notaFiscalSaidaNfceHistorico.DataHora = DateTime.Parse(dr["data_hora"].ToString());
                notaFiscalSaidaNfceHistorico.LogEvento = dr["log_evento"].ToString();
                // When tipo or status fails to parse, TryParse leaves the enum at its default
                // value 0 and the row is still kept.
                Enum.TryParse(dr["tipo"].ToString(), out historicoTipo);
                notaFiscalSaidaNfceHistorico.Tipo = historicoTipo;
                Enum.TryParse(dr["status"].ToString(), out historicoStatus);
                notaFiscalSaidaNfceHistorico.Status = historicoStatus;

                lstNotaFiscalSaidaNfceHistorico.Add(notaFiscalSaidaNfceHistorico);
            }

            return lstNotaFiscalSaidaNfceHistorico;
        }

        #region IDisposable Support
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
        #endregion
    }
}
