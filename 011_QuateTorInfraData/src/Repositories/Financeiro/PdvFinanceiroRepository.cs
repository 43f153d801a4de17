/*
 * Reads and links the points of sale in fnc_pdv, each tied to a company and optionally bound to a
 * computer name. VincularPdv and DesvincularPdv each set or clear that binding with one update.
 * ObterPorId and ObterTodos append an optional filter to StrSelect and map the rows through
 * TransfomarEmLista. Every method opens and disposes its own context.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Infra.Data.Contexts;
using System.Linq;


namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class PdvFinanceiroRepository: IPdvFinanceiroRepository
    {
        private FbAdoFinanceiroContext _db;

        public string StrSelect
        {
            get { return "select pdv.id, "+
                         "   pdv.id_empresa, "+
                         "   pdv.descricao, "+
                         "   pdv.nome_computador, "+
                         "   pdv.vinculado from fnc_pdv pdv " ;
            }
          
        }

        public void VincularPdv(PdvFinanceiro pdvFinanceiro)
        {
            // Stores the computer name with its quotes doubled, null becoming '', and sets
            // vinculado to 1 for the PDV with this id.
            string sql = string.Format("update fnc_pdv set nome_computador = '{0}', vinculado = {1} where id = {2} ",
                (pdvFinanceiro.NomeComputador ?? string.Empty).Replace("'", "''"), 1, pdvFinanceiro.PdvFinanceiroId);
            using (_db = new FbAdoFinanceiroContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        public void DesvincularPdv(int pdvId)
        {
            // Clears the computer name to an empty string and sets vinculado to 0, undoing
            // VincularPdv.
            string sql = string.Format("update fnc_pdv set nome_computador = '{0}', vinculado = {1} where id = {2} ",
                "", 0, pdvId);
            using (_db = new FbAdoFinanceiroContext())
            {
                _db.ExecutaComando(sql);
            }
        }

        public PdvFinanceiro ObterPorId(int pdvId)
        {
            var strWhere = string.Format(" where pdv.id = {0}", pdvId);
            using (_db = new FbAdoFinanceiroContext())
            {
                // Returns null when no PDV has this id; the list is built before the context is
                // disposed.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + strWhere)).FirstOrDefault();
            }

        }

        public IEnumerable<PdvFinanceiro> ObterTodos()
        {
            using (_db = new FbAdoFinanceiroContext())
            {
                // No filter, so every row of fnc_pdv is returned, in whatever order the database
                // yields.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
            }
        }

        #region > Converter Objetos do Banco em Lista de Objetos
        private IEnumerable<PdvFinanceiro> TransfomarEmLista(FbDataReader dr)
        {
            List<PdvFinanceiro> listPdvFinanceiro = new List<PdvFinanceiro>();
            while (dr.Read())
            {
              
                var pdvFinanceiro = new PdvFinanceiro();

                pdvFinanceiro.PdvFinanceiroId = int.Parse(dr["id"].ToString());
                pdvFinanceiro.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                pdvFinanceiro.Descricao = dr["descricao"].ToString();
                pdvFinanceiro.NomeComputador = dr["nome_computador"].ToString();
                // Only the value 1 counts as linked. int.Parse throws if id_empresa or vinculado
                // is null.
                pdvFinanceiro.Vinculado = int.Parse(dr["vinculado"].ToString()) == 1;
                listPdvFinanceiro.Add(pdvFinanceiro);

            }
            return listPdvFinanceiro;
        }
        #endregion

    }
}
