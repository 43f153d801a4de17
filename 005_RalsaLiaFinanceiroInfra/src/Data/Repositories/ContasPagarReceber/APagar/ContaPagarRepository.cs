/*
 * Stores accounts payable and their detail lines in a Firebird database, and reads them back,
 * using hand-built SQL strings. Every public operation opens its own FbAdoContabilContext inside a
 * using block and keeps it in the shared _db field, so no connection stays open between calls.
 * Incluir first takes a new id from a generator, then inserts the header row, and then calls
 * IncluirDetalhe to insert each detail row under that id. Every query runs the shared _strSelect
 * text through TransfomarEmLista, which builds a full list of ContaPagar from the reader.
 */
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.APagar;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;
using RalsaLia.Common.ValueObjects;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.ContasPagarReceber.APagar
{
    public class ContaPagarRepository : IContaPagarRepository
    {
        /// <summary>
        /// Holds whichever context the last operation created; each method replaces it with a new
        /// one, and Dispose releases the last one.
        /// </summary>
        private FbAdoContabilContext _db;

        /// <summary>
        /// Column list shared by every read, used alone or with a where clause appended. coalesce
        /// turns a null supplier, value or paid value into 0, because DBNull.ToString() gives an
        /// empty string and int.Parse or decimal.Parse on that would throw.
        /// </summary>
        private string _strSelect
        {
            get 
            {
                return
                    "select " +
                        "cp.id, " +
                        "cp.id_empresa, " +
                        "cp.origem, " +
                        "coalesce(cp.id_fornecedor, 0) as id_fornecedor, " +
                        "cp.emissao, " +
                        "cp.vencimento, " +
                        "cp.pagamento, " +
                        "coalesce(cp.valor, 0) as valor, " +
                        "coalesce(cp.valor_pago, 0) as valor_pago, " +
                        "cp.documento, " +
                        "cp.nconta, " +
                        "cp.id_historico, " +
                        "cp.observacoes, " +
                        "cp.descricao, " +
                        "cp.situacao " +
                    "from fnc_contas_pagar cp ";
            }
        }

        /// <summary>
        /// Inserts the header and then its details, and returns the same instance with ContaPagarId
        /// set and Detalhes numbered.
        /// </summary>
        public ContaPagar Incluir(ContaPagar contaPagar)
        {
            // The id must be set before the SQL is built, because it is written straight into the
            // insert text and the detail rows need it as their parent key.
            contaPagar.ContaPagarId = ObterNovoId();

            // Text fields go through Escapar and sit inside quotes. Dates are written as
            // dd.MM.yyyy literals. A missing DataPagamento becomes an unquoted SQL null; any other
            // value is converted to text, parsed again and then quoted. Situacao is written as its
            // enum hash code, which for an int-based enum is its numeric value.
            string strSql =
                string.Format(
                    "insert into fnc_contas_pagar (id, id_empresa, origem, id_fornecedor, " +
                    "emissao, vencimento, pagamento, valor, valor_pago, documento, nconta, sistema, " +
                    "id_historico, observacoes, descricao, situacao ) values " +
                    "({0}, {1}, '{2}', {3}, '{4}', '{5}', {6}, {7}, {8}, '{9}', '{10}', {11}, {12}, '{13}', '{14}', {15}); ",

                        contaPagar.ContaPagarId, 
                        contaPagar.EmpresaId, 
                        Escapar(contaPagar.Origem),
                        contaPagar.FornecedorId,
                        contaPagar.DataEmissao.ToString("dd.MM.yyyy"),
                        contaPagar.DataVencimento.ToString("dd.MM.yyyy"),
                        (contaPagar.DataPagamento == null ? "null" : "'" + DateTime.Parse(contaPagar.DataPagamento.ToString()).ToString("dd.MM.yyyy") + "'"),
                        contaPagar.Valor.TrocaVirgulaPorPonto(), 
                        contaPagar.ValorPago.TrocaVirgulaPorPonto(),
                        Escapar(contaPagar.Documento),
                        Escapar(contaPagar.NaturezaConta),
                        contaPagar.Sistema,
                        contaPagar.HistoricoId,
                        Escapar(contaPagar.Observacao),
                        Escapar(contaPagar.Descricao),
                        contaPagar.Situacao.GetHashCode());

            // The header insert runs and its context is disposed before any detail is written, so
            // each detail insert opens a connection of its own.
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }

            // Details are inserted only after the header row exists, because each detail row
            // stores the header id in id_contas_pagar.
            contaPagar.Detalhes = IncluirDetalhe(contaPagar);

            return contaPagar;
        }

        /// <summary>
        /// Gives each detail of contaPagar a sequence number and inserts it, then returns the same
        /// Detalhes collection with those ids set. An empty collection runs no SQL.
        /// </summary>
        private ICollection<ContaPagarDetalhe> IncluirDetalhe(ContaPagar contaPagar)
        {
            int seq = 0;

            foreach (ContaPagarDetalhe contaPagarDetalhe in contaPagar.Detalhes)
            {
                // Detail ids start again at 1 for each account. With three details they get ids 1,
                // 2 and 3, and the pair (id, id_contas_pagar) tells them apart from other
                // accounts' details.
                contaPagarDetalhe.ContaPagarDetalheId = seq += 1;

                string strSql =
                    string.Format(
                    "insert into fnc_contas_pagar_detalhe (id, id_contas_pagar, id_empresa, origem, tipo, data, valor, " +
                    "numero_documento, id_historico, sistema ) values " +
                    "({0}, {1}, {2}, '{3}', {4}, '{5}', {6}, '{7}', {8}, {9}); ",
                        contaPagarDetalhe.ContaPagarDetalheId, 
                        contaPagar.ContaPagarId, 
                        contaPagarDetalhe.EmpresaId, 
                        Escapar(contaPagarDetalhe.Origem), 
                        contaPagarDetalhe.Tipo.GetHashCode(), 
                        contaPagarDetalhe.Data.ToString("dd.MM.yyyy"), 
                        contaPagarDetalhe.Valor.TrocaVirgulaPorPonto(), 
                        Escapar(contaPagarDetalhe.Documento), 
                        contaPagarDetalhe.HistoricoId,
                        contaPagarDetalhe.Sistema);

                // One context and one command per detail. If one insert fails, the header and any
                // earlier details stay in the database.
                using (_db = new FbAdoContabilContext())
                {
                    _db.ExecutaComando(strSql);
                }
            }

            return contaPagar.Detalhes;
        }

        /// <summary>
        /// Writes only the status column, as the enum's hash code, on the row that matches both the
        /// id and the company.
        /// </summary>
        public void AlterarStatus(int contasPagarId, int empresaId, ContaPagarSituacao contaPagarSituacao)
        {
            string strSql = string.Format("update fnc_contas_pagar set situacao = {0} where id = {1} and id_empresa = {2}; ", contaPagarSituacao.GetHashCode(), contasPagarId, empresaId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Deletes only the header row that matches id and company. This method sends no delete for
        /// fnc_contas_pagar_detalhe.
        /// </summary>
        public void Excluir(int contaPagarId, int empresaId)
        {
            string strSql = string.Format("delete from fnc_contas_pagar where id = {0} and id_empresa = {1}", contaPagarId, empresaId);

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        public IEnumerable<ContaPagar> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId, int empresaId)
        {
            // The company comes before the invoice number in the origin key. For company 1 and
            // invoice 250 the filter is cp.origem = 'NFSAIDA|1|250'.
            string strFiltro = string.Format(" where cp.origem = 'NFSAIDA|{0}|{1}'", empresaId, notaFiscalSaidaId);

            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + strFiltro));
            }
        }

        public IEnumerable<ContaPagar> ObterTodosPorNotaFiscalEntrada(int notaFiscalEntradaId, int empresaId)
        {
            // Same form as the exit-invoice lookup but with the NFENTRADA prefix, for example
            // 'NFENTRADA|1|250' for company 1 and invoice 250.
            string strFiltro = string.Format(" where cp.origem = 'NFENTRADA|{0}|{1}'", empresaId, notaFiscalEntradaId);

            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + strFiltro));
            }
        }

        /// <summary>
        /// No where clause, so it returns every company's rows.
        /// </summary>
        public IEnumerable<ContaPagar> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Reads every row into a List before returning, because the callers dispose the context as
        /// soon as this returns. Detalhes is not filled in here.
        /// </summary>
        private IEnumerable<ContaPagar> TransfomarEmLista(FbDataReader dr)
        {
            List<ContaPagar> retorno = new List<ContaPagar>();

            while (dr.Read())
            {
                ContaPagar contaPagar = 
                    new ContaPagar
                    {
                        ContaPagarId = int.Parse(dr["id"].ToString()),
                        EmpresaId = int.Parse(dr["id_empresa"].ToString()),
                        Origem = dr["origem"].ToString(),
                        FornecedorId = int.Parse(dr["id_fornecedor"].ToString()),
                        DataEmissao = DateTime.Parse(dr["emissao"].ToString()),
                        DataVencimento = DateTime.Parse(dr["vencimento"].ToString()),
                        Valor = decimal.Parse(dr["valor"].ToString()),
                        ValorPago = decimal.Parse(dr["valor_pago"].ToString()),
                        Documento = dr["documento"].ToString(),
                        NaturezaConta = dr["nconta"].ToString(),
                        Descricao = dr["descricao"].ToString(),
                        Observacao = dr["observacoes"].ToString(),
                        HistoricoId = int.Parse(dr["id_historico"].ToString())
                    };

                ContaPagarSituacao situacao;
                // Situacao comes back as a number. Enum.TryParse accepts a numeric string even if
                // no member has that value, and when parsing fails it leaves situacao at the
                // enum's default of 0.
                Enum.TryParse<ContaPagarSituacao>(dr["situacao"].ToString(), out situacao);
                contaPagar.Situacao = situacao;

                // DataPagamento is assigned only when the column has a value, so an unpaid account
                // keeps the property's default.
                if (dr["pagamento"] != DBNull.Value)
                   contaPagar.DataPagamento = DateTime.Parse(dr["pagamento"].ToString());

                retorno.Add(contaPagar);
            }
    
            return retorno;
        }

        /// <summary>
        /// GEN_ID with step 1 advances the GEN_FNC_CONTAS_PAGAR_ID generator and returns its new
        /// value. RDB$DATABASE has a single row, so one value comes back. If no row is read, -1 is
        /// returned.
        /// </summary>
        private int ObterNovoId()
        {
            string strSql = "SELECT GEN_ID(GEN_FNC_CONTAS_PAGAR_ID, 1) as ID FROM RDB$DATABASE";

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
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null is returned unchanged and String.Format then writes it as
        /// empty text.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Disposes whatever context _db last held. Each operation's using block has already
        /// disposed its own context.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
