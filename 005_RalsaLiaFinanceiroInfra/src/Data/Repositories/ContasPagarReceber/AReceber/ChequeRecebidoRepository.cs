/*
 * Inserts, deletes and reads received checks in Firebird. Check details such as bank, branch,
 * account, number, value and dates are kept in the nested Cheque object and stored as flat
 * columns. Incluir takes an id from a generator and inserts one row. The read methods run the
 * shared _strSelect text through TransfomarEmLista, which maps the columns back onto
 * ChequeRecebido and its Cheque. Each call opens its own context in a using block and keeps it in
 * the shared _db field.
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
    public class ChequeRecebidoRepository : IChequeRecebidoRepository
    {
        /// <summary>
        /// The last context any method created; each operation replaces it.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// Shared column list. A null id_cliente is read as 0, and desc_outros is aliased as
        /// observacao, which is the name TransfomarEmLista reads.
        /// </summary>
        private string _strSelect
        {
            get 
            {
                return
                    "select " +
                        "cr.id, " +
                        "cr.id_empresa, " +
                        "cr.origem, " +
                        "coalesce(cr.id_cliente, 0) as id_cliente, " +
                        "cr.nome_cliente, " +
                        "cr.banco, " +
                        "cr.agencia, " +
                        "cr.conta_cheque, " +
                        "cr.n_cheque, " +
                        "cr.valor, " +
                        "cr.data_entrega, " +
                        "cr.data_predatado, " +
                        "cr.status, " +
                        "cr.contato, " +
                        "cr.desc_outros as observacao " +
                    "from fnc_cheques_recebidos cr ";
            }
        }

        /// <summary>
        /// Assigns ChequeRecebidoId from the generator first, because the id is written into the
        /// insert text, and then returns the same instance.
        /// </summary>
        public ChequeRecebido Incluir(ChequeRecebido chequeRecebido)
        {
            chequeRecebido.ChequeRecebidoId = ObterNovoId();

            // Text fields are escaped and quoted. CodigoBanco goes into the quoted banco column
            // unescaped. A missing DataPredatado becomes an unquoted null; otherwise it is
            // converted to text, parsed again and written as a quoted dd.MM.yyyy literal. Status
            // is written as its enum hash code. inf_origem is always 1, and Observacao is stored
            // in desc_outros.
            string strSql = 
                string.Format
                (
                    "insert into fnc_cheques_recebidos " +
                    "(id, id_empresa, origem, " +
                    "id_cliente, banco, agencia, conta_cheque, " +
                    "n_cheque, valor, data_entrega, data_predatado, " +
                    "status, contato, inf_origem, desc_outros, nome_cliente ) values " +
                    "({0}, {1}, '{2}', {3}, '{4}', '{5}', '{6}', '{7}', {8}, '{9}', {10}, {11}, '{12}', {13}, '{14}', '{15}'); ",

                    chequeRecebido.ChequeRecebidoId,
                    chequeRecebido.EmpresaId,
                    Escapar(chequeRecebido.Origem),
                    chequeRecebido.ClienteId,
                    chequeRecebido.Cheque.CodigoBanco,
                    Escapar(chequeRecebido.Cheque.Agencia),
                    Escapar(chequeRecebido.Cheque.Conta),
                    Escapar(chequeRecebido.Cheque.NumeroCheque),
                    chequeRecebido.Cheque.Valor.TrocaVirgulaPorPonto(),
                    chequeRecebido.Cheque.DataEntrega.ToString("dd.MM.yyyy"),
                    (chequeRecebido.Cheque.DataPredatado == null) ? "null" : "'" + DateTime.Parse(chequeRecebido.Cheque.DataPredatado.ToString()).ToString("dd.MM.yyyy") + "'",
                    chequeRecebido.Status.GetHashCode(),
                    Escapar(chequeRecebido.Contato),
                    1,
                    Escapar(chequeRecebido.Observacao),
                    Escapar(chequeRecebido.NomeCliente)
                );

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }

            return chequeRecebido;
        }

        /// <summary>
        /// Removes only the check row that matches both id and company. This method sends no delete
        /// for fnc_cheques_recebidos_hist.
        /// </summary>
        public void Excluir(int chequeRecebidoId, int empresaId)
        {
            string strSql = string.Format("delete from fnc_cheques_recebidos where id = {0} and id_empresa = {1}", chequeRecebidoId, empresaId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Despite the parameter names, the filter matches cr.id and company. It returns the first
        /// mapped row, or null when none matches.
        /// </summary>
        public ChequeRecebido ObterPorNotaFiscalSaidaId(int chequeRecebidoId, int empresaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where cr.id = {0} and cr.id_empresa = {1} ", chequeRecebidoId, empresaId))).FirstOrDefault();
            }
        }

        /// <summary>
        /// No filter, so it returns every company's checks.
        /// </summary>
        public IEnumerable<ChequeRecebido> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Reads all rows into a list before returning, so the caller can dispose the context. The
        /// banco, valor and data_entrega columns are parsed directly, so a null there throws. Text
        /// columns that are null become empty strings.
        /// </summary>
        private IEnumerable<ChequeRecebido> TransfomarEmLista(FbDataReader dr)
        {
            List<ChequeRecebido> lCheques = new List<ChequeRecebido>();

            while (dr.Read())
            {
                ChequeRecebido chequeRecebido = new ChequeRecebido();

                chequeRecebido.ChequeRecebidoId = int.Parse(dr["id"].ToString());
                chequeRecebido.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                chequeRecebido.Origem = dr["origem"].ToString();
                chequeRecebido.ClienteId = int.Parse(dr["id_cliente"].ToString());
                // banco is stored as text but read back with int.Parse, so it must hold digits
                // only.
                chequeRecebido.Cheque.CodigoBanco = int.Parse(dr["banco"].ToString());
                chequeRecebido.Cheque.Agencia = dr["agencia"].ToString();
                chequeRecebido.Cheque.Conta = dr["conta_cheque"].ToString();
                chequeRecebido.Cheque.NumeroCheque = dr["n_cheque"].ToString();
                chequeRecebido.Cheque.Valor = decimal.Parse(dr["valor"].ToString());
                chequeRecebido.Cheque.DataEntrega = DateTime.Parse(dr["data_entrega"].ToString());

                // DataPredatado is assigned only when the column is not null, so a check with no
                // post-dated value keeps the property's default.
                if (dr["data_predatado"] != DBNull.Value)
                    chequeRecebido.Cheque.DataPredatado = DateTime.Parse(dr["data_predatado"].ToString());

                ChequeRecebidoStatus status;
                // Status is stored as a number. TryParse accepts numeric strings even if no member
                // has that value, and on failure it leaves status at 0.
                Enum.TryParse<ChequeRecebidoStatus>(dr["status"].ToString(), out status);
                chequeRecebido.Status = status;

                chequeRecebido.Contato = dr["contato"].ToString();   
                // Reads the alias from _strSelect, which holds the desc_outros column written as
                // Observacao by Incluir.
                chequeRecebido.Observacao = dr["observacao"].ToString();
                chequeRecebido.NomeCliente = dr["nome_cliente"].ToString();
                
                lCheques.Add(chequeRecebido);
            }

            return lCheques;
        }

        /// <summary>
        /// Advances the GEN_FNC_CHEQUES_RECEBIDOS_ID generator by 1 and returns the new value, or
        /// -1 if the RDB$DATABASE select returns no row.
        /// </summary>
        private int ObterNovoId()
        {
            string strSql = "SELECT GEN_ID(GEN_FNC_CHEQUES_RECEBIDOS_ID, 1) as ID FROM RDB$DATABASE";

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
        /// Doubles single quotes so the value stays inside its SQL literal; for example D'Avila
        /// becomes D''Avila. Null is passed through.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Disposes the context that _db last held, if one was ever created.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
