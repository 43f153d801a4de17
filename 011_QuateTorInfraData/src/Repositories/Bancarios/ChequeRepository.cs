/*
 * Stores and reads cheques in the cheque table. The drawee account fields and the holder's name
 * and phone are kept in columns of the same row. Incluir and Alterar format amounts, dates and
 * quoted text into SQL strings. The Obter methods add a filter to StrSelect, and TransfomarEmLista
 * turns each row back into a Cheque with its Conta and Titular filled. Each method opens and
 * disposes its own FbAdoPDVContext, and keys are drawn from a Firebird generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Infra.Data.Contexts;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Infra.Data.Repositories.Bancarios
{
    public class ChequeRepository : IChequeRepository
    {
        /// <summary>
        /// Each method's using block reassigns this field; it holds nothing between calls.
        /// </summary>
        private FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                // Base query with no where clause. The Obter methods append filters that begin
                // with a space.
                return "select c.cheque_id, c.empresa_id, c.banco_codigo, c.agencia_codigo, c.agencia_digito, c.conta_codigo, c.conta_digito, c.numero, c.valor, c.data, c.data_predatado, c.titular_nome, c.titular_telefone, c.ativo from cheque c";
            }
        }


        public Cheque Incluir(Cheque cheque)
        {
            // Always replaces any ChequeId set by the caller with a new generator value.
            cheque.ChequeId = ObterNovoId();

            // Dates are written as day.month.year with a two-digit day and month. A missing
            // DataPredatado becomes an unquoted null. Valor goes in unquoted after passing through
            // Texto.TrocaVirgulaPorPonto.
            var cmd = string.Format("insert into cheque (cheque_id, empresa_id, banco_codigo, agencia_codigo, agencia_digito, conta_codigo, conta_digito, numero, valor, data, data_predatado, titular_nome, titular_telefone, ativo ) values ({0}, {1}, '{2}', '{3}', '{4}', '{5}', '{6}', {7}, {8}, '{9}', {10},'{11}', '{12}', {13}); ",
                cheque.ChequeId, cheque.EmpresaId, EscaparTexto(cheque.Conta.BancoCodigo), EscaparTexto(cheque.Conta.AgenciaCodigo), EscaparTexto(cheque.Conta.AgenciaDigito), EscaparTexto(cheque.Conta.ContaCodigo), EscaparTexto(cheque.Conta.ContaDigito), cheque.Numero, Texto.TrocaVirgulaPorPonto(cheque.Valor), cheque.Data.ToString("dd.MM.yyyy"), (!cheque.DataPredatado.HasValue) ? "null" : "'" + DateTime.Parse(cheque.DataPredatado.ToString()).ToString("dd.MM.yyyy") + "'", EscaparTexto(cheque.Titular.Nome), EscaparTexto(cheque.Titular.Telefone), (cheque.Ativo) ? 1 : 0);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }

            return cheque;
        }

        public void Alterar(Cheque cheque)
        {
            // Changes the account, number, amount, post-dated date and holder, but not empresa_id,
            // data or ativo. A DataPredatado with no value clears the stored date to null.
            var cmd = string.Format("update cheque set banco_codigo = '{0}', agencia_codigo = '{1}', agencia_digito = '{2}', conta_codigo = '{3}', conta_digito = '{4}', numero = {5}, valor = {6}, data_predatado = {7}, titular_nome = '{8}', titular_telefone = '{9}' where cheque_id = {10}; ",
                                    EscaparTexto(cheque.Conta.BancoCodigo), EscaparTexto(cheque.Conta.AgenciaCodigo), EscaparTexto(cheque.Conta.AgenciaDigito), EscaparTexto(cheque.Conta.ContaCodigo), EscaparTexto(cheque.Conta.ContaDigito), cheque.Numero, Texto.TrocaVirgulaPorPonto(cheque.Valor), (!cheque.DataPredatado.HasValue) ? "null" : "'" + DateTime.Parse(cheque.DataPredatado.ToString()).ToString("dd.MM.yyyy") + "'", EscaparTexto(cheque.Titular.Nome), EscaparTexto(cheque.Titular.Telefone), cheque.ChequeId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void DesativarCheque(long chequeId)
        {
            // Soft delete: the row stays, but ObterPorId and the active-only lists skip it.
            var cmd = string.Format("update cheque set ativo = 0 where cheque_id = {0}; ", chequeId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void Excluir(long chequeId)
        {
            var cmd = string.Format("delete from cheque where cheque_id = {0} ", chequeId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public Cheque ObterPorId(int chequeId)
        {
            // Only active cheques match, so an inactive or unknown id gives null.
            string filtro = string.Format(" where c.ativo = 1 and c.cheque_id = {0}", chequeId);

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).FirstOrDefault();
            }
        }

        public IEnumerable<Cheque> ObterTodosPorEmpresa(bool ativo, int empresaId)
        {
            // With ativo false, every cheque of the company is returned, inactive ones included.
            string filtro = string.Format(" where c.empresa_id = {0} {1}", empresaId, (ativo) ? " and c.ativo = 1" : "");

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro));
            }
        }


        public IEnumerable<Cheque> ObterTodos(bool ativo)
        {
            // When ativo is false, no filter is applied and every cheque comes back, active or
            // not.
            string filtro = (ativo) ? string.Format(" where c.ativo = {0}", (ativo) ? 1 : 0) : "";

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro));
            }

        }


        /// <summary>
        /// Reads all rows into a List while the caller's context is still open. No rows give an
        /// empty list.
        /// </summary>
        private IEnumerable<Cheque> TransfomarEmLista(FbDataReader dr)
        {
            List<Cheque> result = new List<Cheque>();

            while (dr.Read())
            {
                Cheque item = new Cheque();

                item.ChequeId = long.Parse(dr["cheque_id"].ToString());
                item.EmpresaId = int.Parse(dr["empresa_id"].ToString());
                item.Conta.BancoCodigo = dr["banco_codigo"].ToString();
                item.Conta.AgenciaCodigo = dr["agencia_codigo"].ToString();
                item.Conta.AgenciaDigito = dr["agencia_digito"].ToString();
                item.Conta.ContaCodigo = dr["conta_codigo"].ToString();
                item.Conta.ContaDigito = dr["conta_digito"].ToString();
                item.Numero = long.Parse(dr["numero"].ToString());
                item.Valor = decimal.Parse(dr["valor"].ToString());
                // Parsed from the column's text under the current culture's DateTime.Parse rules.
                item.Data = DateTime.Parse(dr["data"].ToString());

                // A null column reads as empty text, so DataPredatado stays without a value.
                if (!string.IsNullOrEmpty(dr["data_predatado"].ToString()))
                {
                    item.DataPredatado = DateTime.Parse(dr["data_predatado"].ToString());
                }

                item.Titular.Nome = dr["titular_nome"].ToString();
                item.Titular.Telefone = dr["titular_telefone"].ToString();
                // Any value other than "0" counts as active, including a null column.
                item.Ativo = (dr["ativo"].ToString().Equals("0")) ? false : true;

                result.Add(item);
            }

            return result;
        }

        public long ObterNovoId()
        {
            // GEN_ID advances the generator by one on every call, even when no insert follows.
            var cmd = "SELECT GEN_ID(GEN_CHEQUE_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(cmd);

                if (dr.Read())
                {
                    // The generator value is parsed as an int and widened to the long return type.
                    return int.Parse(dr["id"].ToString());
                }
            }
            // Reached only when the query returns no row.
            return -1;
        }

        private static string EscaparTexto(string valor)
        {
            // Doubles single quotes so the text stays inside its quoted literal; null stays null.
            return (valor == null) ? null : valor.Replace("'", "''");
        }
    }
}
