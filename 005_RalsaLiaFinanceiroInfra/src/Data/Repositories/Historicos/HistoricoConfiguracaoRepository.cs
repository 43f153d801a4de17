/*
 * Loads per-company history and chart-of-accounts configuration from the historico_config table of
 * the Firebird database. Both public queries open a fresh context, run the shared select text with
 * or without a company filter, and pass the reader to TransfomarEmLista, which reads every row
 * into a list before the using block disposes the context. Every id column is coalesced to 0 in
 * SQL, so an unset id reaches the domain object as 0 rather than as null.
 */
using RalsaLia.Financeiro.Domain.Domain.Historicos;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Hisotiricos;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Infra.Data.Repositories.Historicos
{
    public class HistoricoConfiguracaoRepository : IHistoricoConfiguracaoRepository, System.IDisposable
    {
        /// <summary>
        /// Reassigned by each query's using block; Dispose only touches whichever context the
        /// latest call left here.
        /// </summary>
        private FbAdoContabilContext _db;

        private string _strSelect
        {
            get
            {
                // Every id is wrapped in coalesce so int.Parse in TransfomarEmLista never receives
                // a null; for example, a row with no id_plano_conta_saida_troco yields 0, and
                // PlanoContaTrocoId becomes 0.
                return @"select hc.id_empresa, coalesce(hc.id_historico_saida_dinheiro, 0) as id_historico_saida_dinheiro, 
                                        coalesce(hc.id_historico_saida_cartao, 0) as id_historico_saida_cartao, 
                                        coalesce(hc.id_historico_saida_cheque, 0) as id_historico_saida_cheque, 
                                        coalesce(hc.id_historico_saida_troco, 0) as id_historico_saida_troco, 
                                        coalesce(hc.id_historico_saida_prazo, 0) as id_historico_saida_prazo, 
                                        coalesce(hc.id_plano_conta_saida_dinheiro, 0) as id_plano_conta_saida_dinheiro, 
                                        coalesce(hc.id_plano_conta_saida_cartao, 0) as id_plano_conta_saida_cartao, 
                                        coalesce(hc.id_plano_conta_saida_cheque, 0) as id_plano_conta_saida_cheque, 
                                        coalesce(hc.id_plano_conta_saida_troco, 0) as id_plano_conta_saida_troco, 
                                        coalesce(hc.id_plano_conta_saida_prazo, 0) as id_plano_conta_saida_prazo, 

                                        coalesce(id_historico_entrada_dinheiro, 0) as id_historico_entrada_dinheiro, 
                                        coalesce(id_historico_entrada_cartao, 0) as id_historico_entrada_cartao, 
                                        coalesce(id_historico_entrada_cheque, 0) as id_historico_entrada_cheque, 
                                        coalesce(id_historico_entrada_prazo, 0) as id_historico_entrada_prazo

                                        from historico_config hc ";
            }
        }

        public IEnumerable<HistoricoConfiguracao> ObterTodosPorEmpresaId(int empresaId)
        {
            using (_db = new FbAdoContabilContext())
            {
                // The company id is formatted directly into the SQL text, and one company can own
                // several rows, which is why a list is returned.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where id_empresa = {0}", empresaId)));
            }
        }

        public IEnumerable<HistoricoConfiguracao> ObterTodos()
        {
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Each reader row becomes one HistoricoConfiguracao; the reader moves forward only, so a
        /// second pass over the same reader would produce an empty list.
        /// </summary>
        private IEnumerable<HistoricoConfiguracao> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            List<HistoricoConfiguracao> lista = new List<HistoricoConfiguracao>();

            while (dr.Read())
            {
                HistoricoConfiguracao item = new HistoricoConfiguracao();

                // The reader is indexed by column name, so each key must match an alias in the
                // select text exactly.
                item.HistoricoSaidaDinheiroId = int.Parse(dr["id_historico_saida_dinheiro"].ToString());
                item.HistoricoSaidaCartaoId = int.Parse(dr["id_historico_saida_cartao"].ToString());
                item.HistoricoSaidaChequeId = int.Parse(dr["id_historico_saida_cheque"].ToString());
                item.HistoricoSaidaTrocoId = int.Parse(dr["id_historico_saida_troco"].ToString());
                item.HistoricoSaidaPrazoId = int.Parse(dr["id_historico_saida_prazo"].ToString());
                item.HistoricoSaidaCartaoId = int.Parse(dr["id_historico_saida_cartao"].ToString());
                item.HistoricoEntradaDinheiroId = int.Parse(dr["id_historico_entrada_dinheiro"].ToString());
                item.HistoricoEntradaCartaoId = int.Parse(dr["id_historico_entrada_cartao"].ToString());
                item.HistoricoEntradaChequeId = int.Parse(dr["id_historico_entrada_cheque"].ToString());
                item.HistoricoEntradaPrazoId = int.Parse(dr["id_historico_entrada_prazo"].ToString());
                item.HistoricoEntradaCartaoId = int.Parse(dr["id_historico_entrada_cartao"].ToString());

                // These plan-of-accounts properties carry no direction in their names but are
                // filled only from the saida columns; this query selects no entrada
                // plan-of-accounts columns.
                item.PlanoContaDinheiroId = int.Parse(dr["id_plano_conta_saida_dinheiro"].ToString());
                item.PlanoContaCartaoId = int.Parse(dr["id_plano_conta_saida_cartao"].ToString());
                item.PlanoContaChequeId = int.Parse(dr["id_plano_conta_saida_cheque"].ToString());
                item.PlanoContaTrocoId = int.Parse(dr["id_plano_conta_saida_troco"].ToString());
                item.PlanoContaPrazoId = int.Parse(dr["id_plano_conta_saida_prazo"].ToString());

                lista.Add(item);
            }

            // Returns an empty list, never null, when the filter matches no rows.
            return lista;
        }

        /// <summary>
        /// Disposes the most recent context if any query has run; before the first query _db is
        /// null and nothing happens.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
