/*
 * Reads and updates controle_integracao_pdv, where each row names a table, an SQL operation, a
 * code and a company, plus a batch value in lote. Every method opens its own
 * FbAdoFinanceiroContext and runs one statement built by string formatting. Text values are
 * null-coalesced to empty and have their single quotes doubled. IncluiLote stamps every row with
 * one batch value, after which ObterPorLote and ExcluirPorLote with the same value select those
 * rows. AlterarLote re-stamps a single row.
 */
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class ControleIntegracaoPdvRepository : IControleIntegracaoPdvRepository
    {
        private FbAdoFinanceiroContext _db;

        #region > Strings SELECT

        public string StrSelect
        {
            get
            {
                return "select cip.tabela, cip.operacao, cip.codigo, cip.empresa_id, cip.lote "+
                       "from controle_integracao_pdv cip";
            }
          
        }

        #endregion

        public void ExcluirPorLote(string loteUnico)
        {
            // Doubling quotes keeps the value inside the SQL literal, e.g. O'B becomes 'O''B'. A
            // null argument is sent as an empty string.
            string sql = string.Format("delete from controle_integracao_pdv where lote = '{0}'", (loteUnico ?? string.Empty).Replace("'", "''"));
            using (_db = new FbAdoFinanceiroContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        public void ExcluirTodos(EnumTabela tabela)
        {
            // GetHashCode of an int-based enum is its numeric value, which is what the tabela
            // column is compared against. Every row of that table is removed, whatever its batch.
            string sql = string.Format("delete from controle_integracao_pdv where tabela = {0}", tabela.GetHashCode());
            using (_db = new FbAdoFinanceiroContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        public void IncluiLote(string loteUnico)
        {
            // There is no where clause, so every row in the table gets this batch value and any
            // previous one is overwritten.
            string sql = string.Format("update controle_integracao_pdv set lote = '{0}'", (loteUnico ?? string.Empty).Replace("'", "''"));
            using (_db = new FbAdoFinanceiroContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        public void AlterarLote(ControleIntegracaoPdv controleIntegracaoPdv)
        {
            // A row is identified by tabela, operacao and codigo together. If several rows share
            // them, all of them are updated.
            string sql = string.Format("update controle_integracao_pdv set lote = '{0}' where tabela = {1} and operacao = {2} and codigo = '{3}'",
                (controleIntegracaoPdv.Lote ?? string.Empty).Replace("'", "''"), controleIntegracaoPdv.Tabela.GetHashCode(), controleIntegracaoPdv.Operacao.GetHashCode(),
                (controleIntegracaoPdv.Codigo ?? string.Empty).Replace("'", "''"));
            using (_db = new FbAdoFinanceiroContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        public bool VerificarSeExisteTabelaControleIntegracaoPdv()
        {

            // Firebird keeps unquoted identifiers in upper case in RDB$RELATIONS, so the name is
            // written upper-case here.
            string sql = "SELECT COUNT(*) QTDE FROM RDB$RELATIONS WHERE RDB$FLAGS = 1 and RDB$RELATION_NAME = 'CONTROLE_INTEGRACAO_PDV'";
            using (_db = new FbAdoFinanceiroContext())
            {
                var dr = _db.ExecutaComandoComRetorno(sql);
                // Returns true only when the count is exactly 1. An empty reader also gives false.
                if (dr.Read() && int.Parse(dr["QTDE"].ToString()) == 1)
                {
                    return true;
                }
                return false;
            }
        }

        public IEnumerable<ControleIntegracaoPdv> ObterPorLote(string loteUnico)
        {
            var strWhere = string.Format(" where lote = '{0}'", (loteUnico ?? string.Empty).Replace("'", "''"));
            using (_db = new FbAdoFinanceiroContext())
            {
                // The list is fully built before the using block disposes the context.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere));
            }
        }


        #region > Converter Objetos do Banco em Lista de Objetos
        private IEnumerable<ControleIntegracaoPdv> TransfomarEmLista(FbDataReader dr)
        {
            var controleIntegracaoPdvList = new List<ControleIntegracaoPdv>();

            while (dr.Read())
            {
                EnumTabela tabela;
                EnumOperacaoSql operacao;

                var controleIntegracaoPdv = new ControleIntegracaoPdv();
                // TryParse accepts the stored number. On failure the enum keeps its default value
                // instead of throwing.
                System.Enum.TryParse(dr["tabela"].ToString(), out tabela);
                controleIntegracaoPdv.Tabela = tabela;
                System.Enum.TryParse(dr["operacao"].ToString(), out operacao);
                controleIntegracaoPdv.Operacao = operacao;
                controleIntegracaoPdv.Codigo = dr["codigo"].ToString();
                // int.Parse throws if empresa_id is null or not numeric.
                controleIntegracaoPdv.EmpresaId = int.Parse(dr["empresa_id"].ToString());
       
                controleIntegracaoPdvList.Add(controleIntegracaoPdv);
            }
            return controleIntegracaoPdvList;
        }

        #endregion

       
    }
}
