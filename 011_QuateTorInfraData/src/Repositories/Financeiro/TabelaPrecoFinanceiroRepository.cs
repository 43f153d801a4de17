/*
 * Reads price tables from tabela_precos into TabelaPreco objects, one per row, opening and
 * disposing a context for each call.
 */
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class TabelaPrecoFinanceiroRepository : ITabelaPrecoFinanceiroRepository
    {
        private FbAdoFinanceiroContext _db;
        public string StrSelect
        {
            // A null status is coalesced to 0, which TransfomarEmLista reads as active.
            get { return @"select tp.id, tp.descricao, coalesce(status, 0) as status from tabela_precos tp "; }
        }

        public TabelaPreco ObterPorId(int tabelaPrecoId)
        {
            // FirstOrDefault yields null when no table has this id.
            var sqlWhere = string.Format(" where tp.id = {0}", tabelaPrecoId);

            using (_db = new FbAdoFinanceiroContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + sqlWhere)).FirstOrDefault();
        }

        public IEnumerable<TabelaPreco> ObterTodos()
        {
            using (_db = new FbAdoFinanceiroContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        private IEnumerable<TabelaPreco> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<TabelaPreco>();

            while (dr.Read())
            {
                var tp = new TabelaPreco();
                tp.TabelaPrecoId = int.Parse(dr["id"].ToString());
                tp.Descricao = dr["descricao"].ToString();
                // Ativo is true only when status is 0; for example status 1 gives an inactive
                // table, and so does any other non-zero value.
                tp.Ativo = (int.Parse(dr["status"].ToString()) != 0) ? false : true;
                retorno.Add(tp);
            }
            return retorno;
        }
    }
}
