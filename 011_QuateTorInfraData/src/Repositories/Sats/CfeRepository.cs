/*
 * Stores cfe rows with their XML in cfe_xml, and reads them back joined to their sat and sat_marca
 * rows. Incluir takes a new id from the GEN_CFE_ID generator through ObterCfeId, inserts the cfe
 * row, then calls IncluirCfeXml with that id. Every method opens its own FbAdoSATContext in a
 * using block and assigns it to the shared _db field. Queries append a where clause to StrSelect
 * or StrSelectXml and pass the reader to TransfomarEmLista or TransfomarEmListaComXml, which copy
 * the rows into a list before the context is disposed. Cancelar and Excluir change status instead
 * of removing rows.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Infra.Xml;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Infra.Data.Repositories.Sats
{
    public class CfeRepository : ICfeRepository
    {
        private FbAdoSATContext _db;

        public string StrSelect
        {
            get
            {
                // TransfomarEmLista reads columns by these names. marca_descricao and marca_ativo
                // are aliased so they do not clash with the sat columns descricao and ativo. The
                // inner joins drop any cfe whose sat or sat_marca row is missing.
                return "select c.cfe_id, c.venda_id, c.pdv_id, c.data, c.hora, c.status, c.cpf_cnpj_destinatario, c.valor_cfe, c.numero_cfe, c.chave, c.chave_cancelamento, " +
                       "s.sat_id, s.descricao, s.serie, s.modelo, s.ativo, " +
                       "sm.sat_marca_id, sm.descricao as marca_descricao, sm.ativo as marca_ativo " +
                       "from cfe c " +
                       "inner join sat s on (s.sat_id = c.sat_id) " +
                       "inner join sat_marca sm on (sm.sat_marca_id = s.sat_marca_id)";
            }
        }

        public string StrSelectXml
        {
            get
            {
                // Feeds TransfomarEmListaComXml. The inner join drops any cfe that has no cfe_xml
                // row, and callers' where clauses refer to the cfe alias c.
                return "select x.cfe_id, x.xml, c.venda_id, c.chave_cancelamento, c.status " +
                       "from cfe c " +
                       "inner join cfe_xml x on(x.cfe_id = c.cfe_id) ";
            }
        }

        public Cfe Incluir(Cfe cfe)
        {
            // ObterCfeId reserves the id on its own connection before the insert, because both
            // this insert and IncluirCfeXml need it.
            cfe.CfeId = ObterCfeId();
            // Numbers, date and time are written into the SQL text. DataHora is split into data as
            // dd.MM.yyyy and hora as HH:mm:ss, and ValorCfe passes through
            // Texto.TrocaVirgulaPorPonto first.
            var strInsert = string.Format("insert into cfe ( cfe_id, venda_id, pdv_id, data, hora, status, sat_id, cpf_cnpj_destinatario, valor_cfe, numero_cfe, chave, chave_cancelamento ) " +
                                          "values ({0}, {1}, {2}, '{3}', '{4}', {5}, {6}, @cpf_cnpj_destinatario, {7}, {8}, @chave, @chave_cancelamento); ",
                                    cfe.CfeId,
                                    cfe.VendaId,
                                    cfe.PdvId,
                                    cfe.DataHora.ToString("dd.MM.yyyy"),
                                    cfe.DataHora.ToString("HH:mm:ss"),
                                    cfe.Status.GetHashCode(),
                                    cfe.Sat.SatId,
                                    Texto.TrocaVirgulaPorPonto(cfe.ValorCfe),
                                    cfe.NumeroCfe);

            var cmd = new FbCommand();
            cmd.CommandText = strInsert;
            // A null value becomes an empty string, so these columns are stored as '' and read
            // back as "" rather than null.
            cmd.Parameters.AddWithValue("@cpf_cnpj_destinatario", cfe.CpfCnpjDestinatario ?? string.Empty);
            cmd.Parameters.AddWithValue("@chave", cfe.Chave ?? string.Empty);
            cmd.Parameters.AddWithValue("@chave_cancelamento", cfe.ChaveCancelamento ?? string.Empty);

            using (_db = new FbAdoSATContext())
            {
                cmd.Connection = _db.ObterConnectionOpen();
                cmd.ExecuteNonQuery();
                _db.FecharConnectionOpen();
            }

            // Must run after the cfe insert, because it uses the CfeId assigned above.
            IncluirCfeXml(cfe);

            return cfe;
        }

        /// <summary>
        /// ObterQrCodeXml and TransfomarEmListaComXml decode this column with Base64.Decodificar,
        /// so cfe.CfeXml.Xml must already be in the form they decode.
        /// </summary>
        public void IncluirCfeXml(Cfe cfe)
        {
            var strCommand = "insert into cfe_xml (cfe_id, xml) values (@cfe_id, @xml); ";
            var cmd = new FbCommand();
            cmd.CommandText = strCommand;
            cmd.Parameters.AddWithValue("@cfe_id", cfe.CfeId);
            // Bound as FbDbType.Text with the string length as its size. cfe.CfeXml and its Xml
            // must be non-null, since Length is read here.
            cmd.Parameters.Add("@xml", FbDbType.Text, cfe.CfeXml.Xml.Length).Value = cfe.CfeXml.Xml;
            try
            {
                using (_db = new FbAdoSATContext())
                {
                    cmd.Connection = _db.ObterConnectionOpen();
                    cmd.ExecuteNonQuery();
                    _db.FecharConnectionOpen();
                }
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller as a plain Exception that carries only the
                // original message, not the original exception type.
                throw new Exception(ex.Message);
            }
        }

        public void Alterar(Cfe cfe)
        {
            // Writes only status, as the enum's integer value. The other fields of cfe are
            // ignored.
            var strUpdate = string.Format("update cfe set status = {0} where cfe_id = {1} ", (int)cfe.Status, cfe.CfeId);
            using (_db = new FbAdoSATContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }

        public void Cancelar(long cfeId, string chaveCancelamento)
        {
            var strUpdate = string.Format("update cfe set status = {0}, chave_cancelamento = @chave_cancelamento where cfe_id = {1} ", (int)Domain.Enums.EnumCfeStatus.Cancelado, cfeId);
            var cmd = new FbCommand();
            cmd.CommandText = strUpdate;
            cmd.Parameters.AddWithValue("@chave_cancelamento", chaveCancelamento ?? string.Empty);
            using (_db = new FbAdoSATContext())
            {
                cmd.Connection = _db.ObterConnectionOpen();
                cmd.ExecuteNonQuery();
                _db.FecharConnectionOpen();
            }
        }

        public void Excluir(long cfeId)
        {
            // Marks the row Excluido instead of deleting it. StrSelect has no status filter, so
            // ObterTodos and the other reads still return the row.
            var strUpdate = string.Format("update cfe set status = {0} where cfe_id = {1} ", (int)Domain.Enums.EnumCfeStatus.Excluido, cfeId);
            using (_db = new FbAdoSATContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }

        public Cfe ObterPorId(long cfeId)
        {
            var strWhere = string.Format(" where c.cfe_id = {0} ", cfeId);
            using (_db = new FbAdoSATContext())
            {
                // TransfomarEmLista fills a List while the reader is still open, which lets the
                // result be returned after the context is disposed. FirstOrDefault gives null when
                // no row matches.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public IEnumerable<Cfe> ObterTodos()
        {
            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        public IEnumerable<Cfe> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            // Filters on the data column only, inclusive at both ends, so the time of day in the
            // arguments has no effect.
            var strWhere = string.Format(" where c.data >= '{0}' and c.data <= '{1}' ", dataInicial.ToString("dd.MM.yyy"), dataFinal.ToString("dd.MM.yyy"));
            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        }

        public Cfe ObterPorVendaId(long vendaId, int numeroPdv)
        {
            // Matches venda_id and pdv_id together. If several rows match, the first row the
            // database returns is used.
            var strWhere = string.Format(" where c.venda_id = {0} and c.pdv_id = {1} ", vendaId, numeroPdv);
            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }
        }

        public string ObterQrCodeXml(long cfeId)
        {
            // Only the first row read is used, and its text is returned after Base64.Decodificar.
            var str = string.Format("select xml from cfe_xml where cfe_id = {0}", cfeId);

            var xml = string.Empty;
            using (_db = new FbAdoSATContext())
            {
                var dr = _db.ExecutaComandoComRetorno(str);
                if (dr.Read())
                {
                    xml = dr["xml"].ToString();
                }

                xml = Base64.Decodificar(xml);

                return xml;
            }
        }

        public CfeXml ObterXmlsPorVendaId(long vendaId)
        {
            // Filters on venda_id alone, unlike ObterPorVendaId, so a venda_id present under
            // several pdv_id values yields whichever match comes first.
            var strWhere = string.Format(" where c.venda_id = {0}", vendaId);
            using (_db = new FbAdoSATContext())
            {
                using (_db = new FbAdoSATContext())
                {
                    return TransfomarEmListaComXml(_db.ExecutaComandoComRetorno(StrSelectXml + strWhere)).FirstOrDefault();
                }
            }
        }

        public IEnumerable<CfeXml> ObterXmlsPorPeriodo(DateTime dataInicial, DateTime dataFinal)
        {
            var strWhere = string.Format(" where c.data >= '{0}' and c.data <= '{1}' ", dataInicial.ToString("dd.MM.yyy"), dataFinal.ToString("dd.MM.yyy"));
            using (_db = new FbAdoSATContext())
            {
                return TransfomarEmListaComXml(_db.ExecutaComandoComRetorno(StrSelectXml + strWhere));
            }
        }

        /// <summary>
        /// Every column is read through ToString and then parsed. A NULL in a numeric column
        /// becomes empty text, and the parse throws.
        /// </summary>
        private IEnumerable<Cfe> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<Cfe>();

            while (dr.Read())
            {
                var cfe = new Cfe();
                cfe.CfeId = long.Parse(dr["cfe_id"].ToString());
                cfe.VendaId = long.Parse(dr["venda_id"].ToString());
                cfe.PdvId = int.Parse(dr["pdv_id"].ToString());
                // Builds one DateTime from the separate data and hora columns by formatting each
                // part and parsing the joined text. "yyyy-MM-dd HH:mm:ss" reads the same in any
                // culture.
                cfe.DataHora = DateTime.Parse(DateTime.Parse(dr["data"].ToString()).ToString("yyyy-MM-dd") + " " + DateTime.Parse(dr["hora"].ToString()).ToString("HH:mm:ss"));

                var status = Domain.Enums.EnumCfeStatus.Gerado;
                // status holds the enum's integer value as written by Alterar, Cancelar and
                // Excluir, and Enum.TryParse accepts that numeric text.
                Enum.TryParse(dr["status"].ToString(), out status);
                cfe.Status = status;
                cfe.ValorCfe = decimal.Parse(dr["valor_cfe"].ToString());
                cfe.CpfCnpjDestinatario = dr["cpf_cnpj_destinatario"].ToString();
                cfe.NumeroCfe = int.Parse(dr["numero_cfe"].ToString());
                cfe.Chave = dr["chave"].ToString();
                cfe.ChaveCancelamento = dr["chave_cancelamento"].ToString();

                #region Sat

                // A new Cfe must already hold Sat and Sat.Marca instances, because they are filled
                // in here without being created.
                cfe.Sat.SatId = int.Parse(dr["sat_id"].ToString());
                cfe.Sat.Descricao = dr["descricao"].ToString();
                cfe.Sat.Serie = dr["serie"].ToString();
                cfe.Sat.Modelo = dr["modelo"].ToString();
                // Equals compares the column value with the string "1", so Ativo is true only for
                // that text. NULL or a numeric value gives false.
                cfe.Sat.Ativo = dr["ativo"].Equals("1") ? true : false;

                #endregion

                #region SatMarca

                cfe.Sat.Marca.SatMarcaId = int.Parse(dr["sat_marca_id"].ToString());
                cfe.Sat.Marca.Descricao = dr["marca_descricao"].ToString();
                cfe.Sat.Marca.Ativo = dr["marca_ativo"].Equals("1") ? true : false;

                #endregion

                lista.Add(cfe);
            }

            return lista;
        }

        /// <summary>
        /// Fills only CfeId, VendaId, Status and ChaveCancelamento of the Cfe, and the other fields
        /// keep their defaults. Xml holds the decoded text.
        /// </summary>
        private IEnumerable<CfeXml> TransfomarEmListaComXml(FbDataReader dr)
        {
            var lista = new List<CfeXml>();

            while (dr.Read())
            {
                var status = Domain.Enums.EnumCfeStatus.Gerado;
                Enum.TryParse(dr["status"].ToString(), out status);

                var cfeXml = new CfeXml();
                cfeXml.Xml = Base64.Decodificar(dr["xml"].ToString());
                cfeXml.Cfe = new Cfe
                {
                    CfeId = long.Parse(dr["cfe_id"].ToString()),
                    VendaId = long.Parse(dr["venda_id"].ToString()),
                    Status = status
                };

                cfeXml.Cfe.ChaveCancelamento = dr["chave_cancelamento"].ToString();

                lista.Add(cfeXml);
            }

            return lista;
        }

        private long ObterCfeId()
        {
            // GEN_ID with step 1 increments GEN_CFE_ID and returns the new value. RDB$DATABASE has
            // a single row, so one value comes back. The increment stays even if the later insert
            // fails, and -1 is returned if no row is read.
            var str = "SELECT GEN_ID(GEN_CFE_ID, 1) as ID FROM RDB$DATABASE";
            using (_db = new FbAdoSATContext())
            {
                var dr = _db.ExecutaComandoComRetorno(str);
                if (dr.Read())
                    return long.Parse(dr["id"].ToString());
                else
                    return -1;
            }
        }
    }
}
