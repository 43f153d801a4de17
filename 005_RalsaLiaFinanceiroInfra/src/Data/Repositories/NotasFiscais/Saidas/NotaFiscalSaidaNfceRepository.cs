/*
 * Links NFC-e invoices (document model 65) to PDV sales and reads their electronic-invoice data.
 * Incluir and Excluir touch only the link table nf_saida_nfce. The reads join nf_saida_nfe,
 * nf_saida and nf_saida_nfce, so an invoice is returned only when all three rows exist and the
 * invoice is model 65. The coalesce defaults in the select make several columns non-NULL before
 * TransfomarEmLista parses them. Every call opens its own context in a using block and assigns it
 * to _db.
 */
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.NotasFiscais.Saidas;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System.Collections.Generic;
using System.Linq;
using System;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.NotasFiscais.Saidas
{
    public class NotaFiscalSaidaNfceRepository : INotaFiscalSaidaNfceRepository, IDisposable
    {
        private FbAdoContabilContext _db;

        /// <summary>
        /// Because of coalesce, status, tipo_emissao, nfe_em_uso, serie and numero read as 0 when
        /// NULL, and ambiente reads as 1. The inner joins drop invoices that have no link row or a
        /// model other than 65.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select nfce.id, nfce.id_nf_saida, coalesce(nfce.status, 0) as status, nfce.nr_recibo, nfce.nr_protocolo, coalesce(nfce.ambiente, 1) as ambiente, " +
                       "coalesce(nfce.tipo_emissao, 0) as tipo_emissao, nfce.chave_nfe, nfce.cancelamento_data_hora, nfce.cancelamento_protocolo, nfce.data_hora_recebimento_sefaz, " +
                       "coalesce(nfce.nfe_em_uso, 0) as nfe_em_uso, nfce.status_sefaz, coalesce(nfce.status_liberacao_nfe, 0) as status_liberacao_nfe, nfce.versao_nfe, " +
                       "nfce.arquivo_xml, nfce.cancelamento_xml, coalesce(nfs.serie, 0) as serie_nfce, coalesce(nfs.numero, 0) as numero_nfce, nfss.id_venda_pdv, nfss.id_nfc_pdv " +
                       "from nf_saida_nfe nfce " +
                       "inner join nf_saida nfs on (nfs.id = nfce.id_nf_saida and nfs.modelo_doc_fiscal = 65) " +
                       "inner join nf_saida_nfce nfss on (nfss.id_nf_saida = nfce.id_nf_saida) ";
            }
        }

        /// <summary>
        /// Writes only the link between the invoice, the sale and the PDV. Reads return the invoice
        /// only once the matching nf_saida_nfe and nf_saida rows also exist.
        /// </summary>
        public void Incluir(NotaFiscalSaidaNfce notaFiscalSaidaNfce)
        {
            var strSelect = string.Format("insert into nf_saida_nfce (id_nf_saida, id_venda_pdv, id_nfc_pdv ) values ({0}, {1}, {2}); ",
                notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId, notaFiscalSaidaNfce.VendaPdvId, notaFiscalSaidaNfce.PdvId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSelect);
            }
        }

        /// <summary>
        /// Deletes the link rows whose id_nf_saida equals the argument.
        /// </summary>
        public void Excluir(long notaFiscalSaidaNfceId)
        {
            string strSelect = string.Format("delete from nf_saida_nfce where id_nf_saida = {0}", notaFiscalSaidaNfceId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSelect);
            }
        }

        /// <summary>
        /// Filters on the invoice id. It returns the first joined row, or null when there is none.
        /// </summary>
        public NotaFiscalSaidaNfce ObterPorNotaFiscalSaidaId(int notaFiscalSaidaId)
        {
            NotaFiscalSaidaNfce notaFiscalSaidaNfce;
            string condicaoComandoSql = string.Format(" where nfce.id_nf_saida = {0}", notaFiscalSaidaId);

            using (_db = new FbAdoContabilContext())
            {
                notaFiscalSaidaNfce = TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + condicaoComandoSql)).ToList().FirstOrDefault();
            }

            return notaFiscalSaidaNfce;
        }

        /// <summary>
        /// Filters on the link table's sale id and PDV id. It returns the first match, or null.
        /// </summary>
        public NotaFiscalSaidaNfce ObterPorVendaIdEPdvId(long vendaId, int pdvId)
        {
            NotaFiscalSaidaNfce notaFiscalSaidaNfce;
            string condicaoComandoSql = string.Format(" where nfss.id_venda_pdv = {0} and nfss.id_nfc_pdv = {1}", vendaId, pdvId);

            using (_db = new FbAdoContabilContext())
            {
                notaFiscalSaidaNfce = TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + condicaoComandoSql)).ToList().FirstOrDefault();
            }

            return notaFiscalSaidaNfce;
        }

        /// <summary>
        /// Loads every joined model-65 invoice into memory.
        /// </summary>
        public IEnumerable<NotaFiscalSaidaNfce> ObterTodas()
        {
            IEnumerable<NotaFiscalSaidaNfce> lstNotaFiscalSaidaNfce;

            using (_db = new FbAdoContabilContext())
            {
                lstNotaFiscalSaidaNfce = TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }

            return lstNotaFiscalSaidaNfce;
        }

        /// <summary>
        /// Reads the whole reader into a List, one entity per joined row.
        /// </summary>
        private IEnumerable<NotaFiscalSaidaNfce> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            NotaFiscalSaidaNfceStatus _nfceStatus;
            NotaFiscalSaidaNfceAmbiente _ambiente;
            NotaFiscalSaidaNfceTipoEmissao _nfceTipoEmissao;
            NotaFiscalSaidaNfceStatusSefaz _nfceStatusSefaz;

            var lstNotaFiscalSaidaNfce = new List<NotaFiscalSaidaNfce>();

            while (dr.Read())
            {
                var notaFiscalSaidaNfce = new NotaFiscalSaidaNfce();

                notaFiscalSaidaNfce.NotaFiscalSaidaNfceId = int.Parse(dr["id"].ToString());
                notaFiscalSaidaNfce.NotaFiscalSaida.NotaFiscalSaidaId = int.Parse(dr["id_nf_saida"].ToString());
                // The sale and PDV ids come from the joined link row, so they are present on every
                // row the inner join returns.
                notaFiscalSaidaNfce.VendaPdvId = long.Parse(dr["id_venda_pdv"].ToString());
                notaFiscalSaidaNfce.PdvId = int.Parse(dr["id_nfc_pdv"].ToString());
                // When status, ambiente or tipo_emissao fail to parse, TryParse sets those enums
                // to their default value 0.
                Enum.TryParse(dr["status"].ToString(), out _nfceStatus);
                notaFiscalSaidaNfce.Status = _nfceStatus;
                notaFiscalSaidaNfce.NumeroRecibo = dr["nr_recibo"].ToString();
                notaFiscalSaidaNfce.NumeroProtocolo = dr["nr_protocolo"].ToString();
                Enum.TryParse(dr["ambiente"].ToString(), out _ambiente);
                notaFiscalSaidaNfce.Ambiente = _ambiente;
                Enum.TryParse(dr["tipo_emissao"].ToString(), out _nfceTipoEmissao);
                notaFiscalSaidaNfce.TipoEmissao = _nfceTipoEmissao;
                notaFiscalSaidaNfce.ChaveNfce = dr["chave_nfe"].ToString();
                // versao_nfe has no coalesce, so a NULL value gives an empty string and
                // decimal.Parse throws. Parsing also follows the current culture's decimal
                // separator.
                notaFiscalSaidaNfce.VersaoNfce = decimal.Parse(dr["versao_nfe"].ToString());
                notaFiscalSaidaNfce.ArquivoXml = dr["arquivo_xml"].ToString();
                // When the receipt time is NULL, DataHoraRecebimentoSefaz keeps its default value.
                if (dr["data_hora_recebimento_sefaz"] != DBNull.Value)
                {
                    notaFiscalSaidaNfce.DataHoraRecebimentoSefaz = DateTime.Parse(dr["data_hora_recebimento_sefaz"].ToString());
                }

                notaFiscalSaidaNfce.NotaFiscalSaida.Serie = dr["serie_nfce"].ToString();
                // Serie and numero come from nf_saida and default to "0" and 0 through coalesce.
                notaFiscalSaidaNfce.NotaFiscalSaida.Numero = int.Parse(dr["numero_nfce"].ToString());

                Enum.TryParse(dr["status_sefaz"].ToString(), out _nfceStatusSefaz);
                notaFiscalSaidaNfce.StatusSefaz = _nfceStatusSefaz;
                // Any non-zero value counts as in use. A NULL becomes false through the coalesce
                // to 0.
                notaFiscalSaidaNfce.EmUso = (int.Parse(dr["nfe_em_uso"].ToString()) == 0 ? false : true);

                // The cancellation protocol and XML are read only when a cancellation time exists.
                // Otherwise all three properties keep their defaults.
                if (dr["cancelamento_data_hora"] != DBNull.Value)
                {
                    notaFiscalSaidaNfce.DataHoraRecebimentoCancelamentoSefaz = DateTime.Parse(dr["cancelamento_data_hora"].ToString());
                    notaFiscalSaidaNfce.CancelamentoNumeroProtocolo = dr["cancelamento_protocolo"].ToString();
                    notaFiscalSaidaNfce.ArquivoXmlCancelamento = dr["cancelamento_xml"].ToString();
                }

                lstNotaFiscalSaidaNfce.Add(notaFiscalSaidaNfce);
            }

            return lstNotaFiscalSaidaNfce;
        }

        #region IDisposable Support
        /// <summary>
        /// Does nothing if no operation ran before disposal, because _db is still null.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
        #endregion
    }
}
