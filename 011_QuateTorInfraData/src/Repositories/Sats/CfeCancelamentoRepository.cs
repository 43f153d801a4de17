/*
 * Stores CFe cancellation records in the cfe_cancelamento table and reads them back, building each
 * SQL statement as text. Each public method opens its own FbAdoSATContext in a using block. Both
 * reads append a where clause to StrSelect and pass the reader to TransfomarEmLista, which maps
 * every row into a CfeCancelamento.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace QuateTor.Infra.Data.Repositories.Sats
{
    public class CfeCancelamentoRepository : ICfeCancelamentoRepository
    {
        private FbAdoSATContext _db;

        public string StrSelect
        {
            get
            {
                // Base query that the read methods extend. The trailing space lets an appended
                // where clause join directly onto the table alias.
                return "select cc.cfe_id, cc.data, cc.hora, cc.xml from cfe_cancelamento cc ";
            }
        }

        public bool Incluir(CfeCancelamento cfeCancelamento)
        {
            bool incluido;
            // DataHora is split into two text columns, for example 5 March 2024 14:30 becomes
            // '05.03.2024' and '14:30:00'. Xml passes through Escapar so an apostrophe inside it
            // cannot close the SQL literal early.
            var str = string.Format("insert into cfe_cancelamento ( " +
                                        "cfe_id, " +
                                        "data, " +
                                        "hora, " +
                                        "xml " +
                                    ") values (" +
                                        "{0}, " +
                                        "'{1}', " +
                                        "'{2}', " +
                                        "'{3}'); ",
                                        cfeCancelamento.CfeId,
                                        cfeCancelamento.DataHora.ToString("dd.MM.yyyy"),
                                        cfeCancelamento.DataHora.ToString("HH:mm:ss"),
                                        Escapar(cfeCancelamento.Xml));

            using (_db = new FbAdoSATContext())
            {
                _db.ExecutaComando(str);
                // Only reached after ExecutaComando returns, so the method either returns true or
                // lets the exception from the command through.
                incluido = true;
            }

            return incluido;
        }

        public CfeCancelamento ObterPorId(long cfeId)
        {
            var str = string.Format(" where cc.cfe_id = {0} ", cfeId);

            using (_db = new FbAdoSATContext())
            {
                // FirstOrDefault gives null when no row has this cfe_id.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + str)).FirstOrDefault();
            }
        }

        public IEnumerable<CfeCancelamento> ObterTodos()
        {
            using (_db = new FbAdoSATContext())
            {
                // TransfomarEmLista fills a List before the using block disposes the context, so
                // the caller never enumerates an open reader.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        private IEnumerable<CfeCancelamento> TransfomarEmLista(FbDataReader dr)
        {
            var result = new List<CfeCancelamento>();

            while (dr.Read())
            {
                var cancelamento = new CfeCancelamento();

                // Values are parsed from their text form, so a null cfe_id (DBNull prints as an
                // empty string) makes long.Parse throw.
                cancelamento.CfeId = long.Parse(dr["cfe_id"].ToString());
                cancelamento.Xml = dr["xml"].ToString();
                // Rebuilds one DateTime from the separate date and time columns through
                // yyyy-MM-dd text, which reads the same in any culture, e.g. 2024-03-05 and
                // 14:30:00 make 5 March 2024 14:30.
                cancelamento.DataHora = DateTime.Parse(DateTime.Parse(dr["data"].ToString()).ToString("yyyy-MM-dd") + " " + DateTime.Parse(dr["hora"].ToString()).ToString("HH:mm:ss"));

                result.Add(cancelamento);
            }

            return result;
        }

        private static string Escapar(string valor)
        {
            // Doubles each single quote, for example O'X becomes O''X. Null stays null, and
            // string.Format then writes nothing between the quotes.
            return valor == null ? null : valor.Replace("'", "''");
        }

    }
}
