/*
 * Stores and reads electronic consumer invoices in Firebird through FbAdoNFCEContext, using three
 * tables. The nfce table holds the header, nfce_xml holds the issued document and
 * nfce_cancelamento holds cancellation data. Every method opens a new context in the shared _db
 * field and disposes it at the end of its using block, so results are built into lists before the
 * method returns. Most commands are made by formatting values into SQL text, with single quotes
 * doubled by EscaparTexto; only the XML insert uses parameters. Reads join all three tables, so
 * one Nfce comes back with its XML and, when present, its cancellation.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Nfces
{
    public class NfceRepository : INfceRepository
    {
        private FbAdoNFCEContext _db;

        public string StrSelect
        {
            // The left joins keep invoices that have no XML row or no cancellation row. Their
            // missing columns come back as DBNull.
            get { return "select n.nfce_id, n.venda_id, n.pdv_id, n.data, n.hora, n.status, n.valor, n.serie, n.numero, n.chave, n.cpf_cnpj_consumidor, n.nome_consumidor, x.xml, c.data as data_cancelamento, c.hora as hora_cancelamento, c.xml as xml_cancelamento from nfce n left join nfce_xml x on (x.nfce_id = n.nfce_id) left join nfce_cancelamento c on (c.nfce_id = n.nfce_id) "; }
        }

        //INCLUIR NFE
        
        public Nfce Incluir(Nfce nfce)
        {
            // The id is taken from the generator before the insert, so the returned object carries
            // the id used in the row. A -1 from ObterNfceId would be inserted as it is.
            nfce.NfceId = ObterNfceId();

            // Date and time go into separate columns, as day.month.year and as 24-hour text. A
            // null text field is written as an empty quoted string rather than NULL, because
            // string.Format prints null as empty.
            var strInsert = String.Format("insert into nfce ( nfce_id, venda_id, pdv_id, data, hora, status, valor, serie, numero, chave, cpf_cnpj_consumidor, nome_consumidor ) values ({0}, {1}, {2}, '{3}', '{4}', {5}, {6}, {7}, {8}, '{9}', '{10}', '{11}'); ", nfce.NfceId, nfce.Venda.VendaId, nfce.Venda.PdvId, nfce.DataHora.ToString("dd.MM.yyyy"), nfce.DataHora.ToString("HH:mm:ss"), nfce.Status.GetHashCode(), Texto.TrocaVirgulaPorPonto(nfce.Valor), nfce.Serie, nfce.Numero, EscaparTexto(nfce.Chave), EscaparTexto(nfce.CpfCnpjComsumidor), EscaparTexto(nfce.NomeConsumidor));
                
            using (_db = new FbAdoNFCEContext())
            {
                // The context is disposed as soon as this single command has run.
                _db.ExecutaComando(strInsert);
            }
            return nfce;
        }
        public void IncluirNfceXml(Nfce nfce)
        {
            FbCommand cmdInsert = new FbCommand();
            cmdInsert.CommandText = "insert into nfce_xml (nfce_id, xml) values (@nfce_id, @xml); ";

            cmdInsert.Parameters.AddWithValue("@nfce_id", nfce.NfceId);
            // nfce.Xml.Xml must not be null, since its length sizes the text parameter and is read
            // before the try block.
            cmdInsert.Parameters.Add("@xml", FbDbType.Text, nfce.Xml.Xml.Length).Value = nfce.Xml.Xml;

            try
            {
                using (_db = new FbAdoNFCEContext())
                {
                    cmdInsert.Connection = _db.ObterConnectionOpen();
                    cmdInsert.ExecuteNonQuery();
                    // The open connection is closed explicitly before the context is disposed.
                    _db.FecharConnectionOpen();
                }
            }
            catch (Exception ex)
            {
                // Callers receive only the message of the original error, not its type or stack
                // trace.
                throw new Exception(ex.Message);
            }
        }

        //CANCELAR NFE
        
        public void IncluirCancelamento(NfceCancelamento nfceCancelamento)
        {
            // This only records the cancellation; the invoice status is changed in Cancelar.
            // Nothing here ties the two calls together or fixes their order.
            var strInsert = String.Format("insert into nfce_cancelamento ( nfce_id, data, hora, xml ) values ({0}, '{1}', '{2}', '{3}'); ", nfceCancelamento.NfceId, nfceCancelamento.DataHora.ToString("dd.MM.yyyy"), nfceCancelamento.DataHora.ToString("HH:mm:ss"), EscaparTexto(nfceCancelamento.Xml));
            using (_db = new FbAdoNFCEContext())
            {
                _db.ExecutaComando(strInsert);
            }
        }
        public void Cancelar(NfceCancelamento nfceCancelamento)
        {
            // Marks the header as cancelled without touching nfce_cancelamento.
            var strUpdate = String.Format("update nfce set status = {0} where nfce_id = {1} ", EnumNfceStatus.Cancelada.GetHashCode(), nfceCancelamento.NfceId);
            using (_db = new FbAdoNFCEContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }

        //EXCLUIR NFE
        
        public void Excluir(long nfceId)
        {
            // Deletion is logical: the row stays in the table and only its status is changed.
            var strUpdate = String.Format("update nfce set status = {0} where nfce_id = {1} ", EnumCfeStatus.Excluida.GetHashCode(), nfceId);
            using(_db = new FbAdoNFCEContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }

        //OBTER NFE'S
        
        public Nfce ObterPorId(long nfceId)
        {
            var strWhere = String.Format(" where n.nfce_id = {0} ", nfceId);
            using (_db = new FbAdoNFCEContext())
            {
                // Returns the first matching row, or null when the id does not exist.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }
        public IEnumerable<Nfce> ObterTodos()
        {
            using (_db = new FbAdoNFCEContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }
        public IEnumerable<Nfce> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            // Both bounds are inclusive and are compared on the date column only, so the time of
            // day plays no part.
            var strWhere = String.Format(" where n.data >= '{0}' and n.data <= '{1}' ", dataInicial.ToString("dd.MM.yyy"), dataFinal.ToString("dd.MM.yyy"));
            using (_db = new FbAdoNFCEContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        }
        public Nfce ObterPorVendaId(long vendaId, int numeroPdv)
        {
            // A lookup needs both the sale id and the PDV number. It returns the first match or
            // null.
            var strWhere = String.Format(" where n.venda_id = {0} and n.pdv_id = {1} ", vendaId, numeroPdv);
            using (_db = new FbAdoNFCEContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault(); 
            }
        }

        //TRANSFORMAR EM LISTA

        private IEnumerable<Nfce> TransfomarEmLista(FbDataReader dr)
        {
            List<Nfce> lstRetorno = new List<Nfce>();

            while (dr.Read())
            {
                var nfce = new Nfce();
                nfce.NfceId = long.Parse(dr["nfce_id"].ToString());
                nfce.Venda.VendaId = long.Parse(dr["venda_id"].ToString());
                nfce.Venda.PdvId = int.Parse(dr["pdv_id"].ToString());
                // Date and time are stored in separate columns and joined back into one value. The
                // round trip goes through yyyy-MM-dd text, which reads the same in any culture.
                nfce.DataHora = DateTime.Parse(DateTime.Parse(dr["data"].ToString()).ToString("yyyy-MM-dd") + " " + DateTime.Parse(dr["hora"].ToString()).ToString("HH:mm:ss"));
                var enumStatus = new EnumNfceStatus();
                // A value that does not parse leaves the enum's default. A numeric string is
                // accepted even when no named member has that value.
                Enum.TryParse(dr["status"].ToString(), out enumStatus);
                nfce.Status = enumStatus;
                nfce.Valor = decimal.Parse(dr["valor"].ToString());
                nfce.Serie = int.Parse(dr["serie"].ToString());
                nfce.Numero = long.Parse(dr["numero"].ToString());
                nfce.Chave = dr["chave"].ToString();
                nfce.CpfCnpjComsumidor = dr["cpf_cnpj_consumidor"].ToString();
                nfce.NomeConsumidor = dr["nome_consumidor"].ToString();
                //XML
                nfce.Xml.NfceId = nfce.NfceId;
                // Without an nfce_xml row, the DBNull converts to an empty string, not null.
                nfce.Xml.Xml = dr["xml"].ToString();
                //CANCELAMENTO
                if (dr["data_cancelamento"] != DBNull.Value)
                {
                    nfce.Cancelamento.NfceId = nfce.NfceId;
                    nfce.Cancelamento.DataHora = DateTime.Parse(DateTime.Parse(dr["data_cancelamento"].ToString()).ToString("yyyy-MM-dd") + " " + DateTime.Parse(dr["hora_cancelamento"].ToString()).ToString("HH:mm:ss"));
                    nfce.Cancelamento.Xml = dr["xml_cancelamento"].ToString();
                }

                lstRetorno.Add(nfce);
            }
            return lstRetorno;
        }

        //PARAMETROS INTERNOS
        private long ObterNfceId()
        {
            // GEN_ID with a step of 1 advances the generator and returns the new value in one
            // statement. It is read from RDB$DATABASE, a system table that always has exactly one
            // row.
            string strSelect = "SELECT GEN_ID(GEN_NFCE_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoNFCEContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSelect);
                if (dr.Read())
                {
                    return long.Parse(dr["id"].ToString());
                }
                // Returns -1 when no row is read.
                return -1;
            }
        }

        private static string EscaparTexto(string texto)
        {
            // Doubling single quotes lets the text sit inside a quoted SQL literal, so O'Neil
            // becomes O''Neil. Null passes through unchanged.
            return texto == null ? null : texto.Replace("'", "''");
        }
    }
}
