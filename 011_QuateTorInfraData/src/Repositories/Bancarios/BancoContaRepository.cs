/*
 * Stores and reads bank accounts in the Firebird table banco_conta by building SQL text and
 * running it through FbAdoPDVContext. Every public method opens its own context in a using block,
 * assigns it to the _db field, runs one statement and disposes the context, so no connection lives
 * on between calls. Incluir first draws a key from ObterNovoId. The read methods append a filter
 * to StrSelect, and TransfomarEmLista turns the returned reader into entities. Text values pass
 * through EscaparTexto before they are placed between quotes.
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
    public class BancoContaRepository : IBancoContaRepository
    {
        /// <summary>
        /// Each method's using block reassigns this field, and it holds a disposed context once
        /// that method returns, so it carries nothing from one call to the next.
        /// </summary>
        private FbAdoPDVContext _db;

        public string StrSelect
        {
            get
            {
                // Base query with no where clause. The Obter methods append a filter that begins
                // with a space, and TransfomarEmLista reads these same column names.
                return "select bc.banco_conta_id, bc.empresa_id, bc.banco_codigo, bc.agencia_codigo, bc.agencia_digito, bc.conta_codigo, bc.conta_digito, bc.ativo from banco_conta bc";
            }
        }


        public BancoConta Incluir(BancoConta bancoConta)
        {
            // The key always comes from the generator, so any BancoContaId set by the caller is
            // replaced. If ObterNovoId reads no row, the key becomes -1.
            bancoConta.BancoContaId = ObterNovoId();

            // Ativo is written as 1 or 0, and only the text columns are quoted.
            var cmd = string.Format("insert into banco_conta (banco_conta_id, empresa_id, banco_codigo, agencia_codigo, agencia_digito, conta_codigo, conta_digito, ativo ) values ({0}, {1}, '{2}', '{3}', '{4}', '{5}', '{6}', {7}); ",
                bancoConta.BancoContaId, bancoConta.EmpresaId, EscaparTexto(bancoConta.BancoCodigo), EscaparTexto(bancoConta.AgenciaCodigo), EscaparTexto(bancoConta.AgenciaDigito), EscaparTexto(bancoConta.ContaCodigo), EscaparTexto(bancoConta.ContaDigito), (bancoConta.Ativo) ? 1 : 0);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }

            return bancoConta;
        }

        public void Alterar(BancoConta bancoConta)
        {
            // Only the bank, agency and account fields change; empresa_id and ativo keep their
            // stored values, so deactivation goes through Desativar.
            var cmd = string.Format("update banco_conta set banco_codigo = '{0}', agencia_codigo = '{1}', agencia_digito = '{2}', conta_codigo = '{3}', conta_digito = '{4}' where banco_conta_id = {5}; ",
                                    EscaparTexto(bancoConta.BancoCodigo), EscaparTexto(bancoConta.AgenciaCodigo), EscaparTexto(bancoConta.AgenciaDigito), EscaparTexto(bancoConta.ContaCodigo), EscaparTexto(bancoConta.ContaDigito), bancoConta.BancoContaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void Desativar(int bancoContaId)
        {
            // Soft delete: the row stays, but ObterPorId and the active-only lists no longer
            // return it.
            var cmd = string.Format("update banco_conta set ativo = 0 where banco_conta_id = {0}; ", bancoContaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void Excluir(int bancoContaId)
        {
            var cmd = string.Format("delete from banco_conta where banco_conta_id = {0} ", bancoContaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public void ExcluirTodos()
        {
            // No where clause, so every row of banco_conta is removed.
            var cmd = "delete from banco_conta";

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(cmd);
            }
        }

        public BancoConta ObterPorId(int bancoContaId)
        {
            // Only active rows match, so an inactive or unknown id gives null from FirstOrDefault.
            var filtro = string.Format(" where bc.ativo = 1 and bc.banco_conta_id = {0}", bancoContaId);

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).FirstOrDefault();
            }
        }


        public IEnumerable<BancoConta> ObterTodosPorEmpresa(bool ativo, int empresaId)
        {
            // With ativo false the company test stands alone and inactive accounts are returned
            // too. For empresaId 7 and ativo true the filter reads " where bc.empresa_id = 7  and
            // bc.ativo = 1".
            string filtro = string.Format(" where bc.empresa_id = {0} {1}", empresaId, (ativo) ? " and bc.ativo = 1" : "");

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro));
            }
        }

        public BancoConta ObterPorEmpresaBancoAgenciaConta(int empresaId, string bancoCodigo, string agenciaCodigo, string contaCodigo, string contaDigito)
        {
            string filtro = string.Format(" where bc.ativo = 1 and bc.empresa_id = {0} and bc.banco_codigo = '{1}' and agencia_codigo = '{2}' and conta_codigo = '{3}' and conta_digito = '{4}'", empresaId, EscaparTexto(bancoCodigo), EscaparTexto(agenciaCodigo), EscaparTexto(contaCodigo), EscaparTexto(contaDigito));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro)).FirstOrDefault();
            }
        }


        public IEnumerable<BancoConta> ObterTodos(bool ativo)
        {
            // When ativo is true, only rows with ativo = 1 are kept. When it is false, no filter
            // is added and all rows come back, active or not, rather than only the inactive ones.
            string filtro = (ativo) ? string.Format(" where bc.ativo = {0}", (ativo) ? 1 : 0) : "";

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + filtro));
            }

        }


        /// <summary>
        /// Reads every row into a List before returning, so the caller's using block disposes the
        /// context only after the reader is fully consumed. No rows give an empty list.
        /// </summary>
        private IEnumerable<BancoConta> TransfomarEmLista(FbDataReader dr)
        {
            List<BancoConta> result = new List<BancoConta>();

            while (dr.Read())
            {
                BancoConta item = new BancoConta();

                item.BancoContaId = int.Parse(dr["banco_conta_id"].ToString());
                item.EmpresaId = int.Parse(dr["empresa_id"].ToString());
                item.BancoCodigo = dr["banco_codigo"].ToString();
                item.AgenciaCodigo = dr["agencia_codigo"].ToString();
                item.AgenciaDigito = dr["agencia_digito"].ToString();
                item.ContaCodigo = dr["conta_codigo"].ToString();
                item.ContaDigito = dr["conta_digito"].ToString();
                // Any stored value other than "0" counts as active, including a null column, whose
                // text is empty.
                item.Ativo = (dr["ativo"].ToString().Equals("0")) ? false : true;

                result.Add(item);
            }

            return result;
        }

        public int ObterNovoId()
        {
            // GEN_ID advances the Firebird generator by one and returns the new value, and
            // RDB$DATABASE has a single row. Each call therefore uses up one key even if no insert
            // follows.
            var cmd = "SELECT GEN_ID(GEN_BANCO_CONTA_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader dr = _db.ExecutaComandoComRetorno(cmd);

                if (dr.Read())
                {
                    return int.Parse(dr["id"].ToString());
                }
            }
            // Reached only when the query returns no row.
            return -1;
        }

        private static string EscaparTexto(string valor)
        {
            // Doubles each single quote so the value stays inside its quoted literal; for example,
            // d'agua becomes d''agua. Null stays null.
            return (valor == null) ? null : valor.Replace("'", "''");
        }
    }
}
