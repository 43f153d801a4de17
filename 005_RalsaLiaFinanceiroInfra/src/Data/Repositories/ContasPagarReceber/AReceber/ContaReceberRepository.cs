/*
 * Inserts, reads, changes the status of and deletes accounts receivable in fnc_contas_receber.
 * Statements are built as SQL text, and each one runs in a new FbAdoContabilContext. New ids come
 * from a Firebird generator rather than from the table's current rows. The read methods share one
 * select, which replaces some nullable columns with 0, and TransfomarEmLista turns the reader into
 * a list of ContaReceber while the context is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.ContasPagarReceber.AReceber
{
    public class ContaReceberRepository : IContaReceberRepository
    {
        /// <summary>
        /// Holds only the context of the most recent call; each method overwrites it in its own
        /// using block.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// id_cliente, valor and id_funcionario are coalesced to 0 so the int and decimal parsing
        /// in TransfomarEmLista never meets a null for those columns; the other columns are read as
        /// stored.
        /// </summary>
        private string _strSelect
        {
            get
            {
                return "select cr.id, cr.id_empresa, cr.origem, coalesce(cr.id_cliente, 0) as id_cliente, " +
                                "cr.emissao, cr.vencimento, coalesce(cr.valor, 0) as valor, cr.id_contabanco, cr.documento, cr.nconta, " +
                                "coalesce(cr.id_funcionario, 0) as id_funcionario, cr.id_historico, cr.situacao " +
                                "from fnc_contas_receber cr ";
            }
        }

        public ContaReceber Incluir(ContaReceber contaReceber)
        {
            // The id is fetched before the insert because it is both written in the row and left
            // on the returned object.
            contaReceber.ContaReceberId = ObterNovoId();

            // An empty BancoContaId and a FuncionarioId of 0 are both written as SQL null. On
            // read, a null funcionario comes back as 0 through the select's coalesce, and a null
            // bank account as an empty string.
            string strInsert = string.Format("insert into fnc_contas_receber (id, id_empresa, origem, id_cliente, " +
                                                 "emissao, vencimento, valor, id_contabanco, documento, nconta, sistema, id_funcionario, id_historico, situacao ) " +
                                                 "values ({0}, {1}, '{2}', {3}, '{4}', '{5}', {6}, {7}, '{8}', '{9}', {10}, {11}, {12}, {13}); ",
                                                 contaReceber.ContaReceberId,
                                                 contaReceber.EmpresaId,
                                                 EscaparAspas(contaReceber.Origem),
                                                 contaReceber.ClienteId,
                                                 contaReceber.DataEmissao.ToString("dd.MM.yyyy"),
                                                 contaReceber.DataVencimento.ToString("dd.MM.yyyy"),
                                                 Texto.TrocaVirgulaPorPonto(contaReceber.Valor),
                                                 string.IsNullOrEmpty(contaReceber.BancoContaId) ? "null" : "'" + EscaparAspas(contaReceber.BancoContaId) + "'",
                                                 EscaparAspas(contaReceber.Documento),
                                                 EscaparAspas(contaReceber.NaturezaConta),
                                                 contaReceber.Sistema,
                                                 contaReceber.FuncionarioId == 0 ? "null" : contaReceber.FuncionarioId.ToString(),
                                                 contaReceber.HistoricoId,
                                                 (int)contaReceber.Situacao
                                                  );

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strInsert);
                // Returns the same instance passed in, now carrying the generated ContaReceberId.
                return contaReceber;
            }
        }

        /// <summary>
        /// Both id and company must match, so an id from another company changes no row.
        /// </summary>
        public void AlterarStatus(int contasReceberId, int empresaId, ContaReceberSituacao contaReceberSituacao)
        {
            string strUpdate = string.Format("update fnc_contas_receber set situacao = {0} where id = {1} and id_empresa = {2}; ",
                (int)contaReceberSituacao,
                contasReceberId,
                empresaId
            );

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strUpdate);
            }
        }

        /// <summary>
        /// Deletes at most the rows matching both id and company; a pair that matches nothing runs
        /// without error from this code.
        /// </summary>
        public void Excluir(int contaReceberId, int empresaId)
        {
            string strDelete = string.Format("delete from fnc_contas_receber where id = {0} and id_empresa = {1}", contaReceberId, empresaId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strDelete);
            }
        }

        public IEnumerable<ContaReceber> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId, int empresaId)
        {

            // The origin key puts the company before the invoice: company 1 and invoice 250 look
            // for 'NFSAIDA|1|250' exactly.
            string strCondicao = string.Format(" where cr.origem = 'NFSAIDA|{0}|{1}'",empresaId, notaFiscalSaidaId);

            using (_db = new FbAdoContabilContext())
            {
                // The rows are copied into a List before the using block disposes the context, so
                // the caller gets no live reader.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + strCondicao));
            }
        }

        /// <summary>
        /// Returns every receivable of every company, with no filter.
        /// </summary>
        public IEnumerable<ContaReceber> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Reads rows until the reader is exhausted and builds one ContaReceber per row. An empty
        /// result gives an empty list.
        /// </summary>
        private IEnumerable<ContaReceber> TransfomarEmLista(FbDataReader dr)
        {
            var contasReceber = new List<ContaReceber>();

            ContaReceberSituacao contaReceberSituacao;
            
            while (dr.Read())
            {
                var contaReceber = new ContaReceber();
                contaReceber.ContaReceberId = int.Parse(dr["id"].ToString());
                contaReceber.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                contaReceber.Origem = dr["origem"].ToString();
                contaReceber.ClienteId = int.Parse(dr["id_cliente"].ToString());
                // Dates are parsed from the reader value's text form rather than read as typed
                // values.
                contaReceber.DataEmissao = DateTime.Parse(dr["emissao"].ToString());
                contaReceber.DataVencimento = DateTime.Parse(dr["vencimento"].ToString());
                contaReceber.Valor = decimal.Parse(dr["valor"].ToString());
                contaReceber.BancoContaId = dr["id_contabanco"].ToString();
                contaReceber.Documento = dr["documento"].ToString();
                contaReceber.NaturezaConta = dr["nconta"].ToString();
                contaReceber.FuncionarioId = int.Parse(dr["id_funcionario"].ToString());
                // id_historico is not coalesced, so a null there becomes an empty string that
                // int.Parse rejects with a FormatException.
                contaReceber.HistoricoId = int.Parse(dr["id_historico"].ToString());
                // If the stored value cannot be parsed, TryParse leaves the default enum value,
                // and that is assigned to Situacao without any error.
                Enum.TryParse(dr["situacao"].ToString(), out contaReceberSituacao);
                contaReceber.Situacao = contaReceberSituacao;
                
                contasReceber.Add(contaReceber);
            }

            return contasReceber;
        }

        /// <summary>
        /// Doubles single quotes so text stays inside its SQL literal; null passes through
        /// unchanged.
        /// </summary>
        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// GEN_ID increments the generator by one and returns the new value. It reads from
        /// RDB$DATABASE because that system table has exactly one row.
        /// </summary>
        private int ObterNovoId()
        {
            string strSelect = string.Format("SELECT GEN_ID(GEN_FNC_CONTAS_RECEBER_ID, 1) as ID FROM RDB$DATABASE");

            using (_db = new FbAdoContabilContext())
            {
                var dr = _db.ExecutaComandoComRetorno(strSelect);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }

                // Returned only if the generator query gives back no row.
                return -1;
            }
        }

        /// <summary>
        /// Disposes the last call's context again, if any call was made.
        /// </summary>
        public void Dispose()
        {
            if (_db != null) _db.Dispose();
        }
    }
}
