/*
 * Reads price table items into TabelaPrecoItem objects, each row linking a price table, a product
 * and its group, a packaging unit and a price; each call opens and disposes its own context.
 */
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class TabelaPrecoItemFinanceiroRepository : ITabelaPrecoItemFinanceiroRepository
    {
        private FbAdoFinanceiroContext _db;


        public string StrSelect
        {
            // The inner join on fnc_embalagens drops items whose packaging id has no match; a null
            // price comes back as 0.
            get { return @"select pp.id_tabela_preco_item_pdv, pp.id_tabela, pp.id_produto, pp.id_grupo, coalesce(pp.valor, 0) as valor, e.unidade from tabela_precos_produtos pp inner join fnc_embalagens e on (e.id = pp.id_embalagem) "; }
        }

        public TabelaPrecoItem ObterPorId(int tabelaPrecoItemId)
        {
            // Looks up by id_tabela_preco_item_pdv; the result is null when nothing matches.
            var sqlWhere = string.Format(" where pp.id_tabela_preco_item_pdv = {0} ", tabelaPrecoItemId);

            using (_db = new FbAdoFinanceiroContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + sqlWhere)).FirstOrDefault();
        }

        public IEnumerable<TabelaPrecoItem> ObterTodos()
        {
            using (_db = new FbAdoFinanceiroContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        private IEnumerable<TabelaPrecoItem> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<TabelaPrecoItem>();

            while (dr.Read())
            {
                var tpi = new TabelaPrecoItem();
                tpi.TabelaPrecoItemId = int.Parse(dr["id_tabela_preco_item_pdv"].ToString());
                // Writes through tpi.TabelaPreco and tpi.Produto, so a new TabelaPrecoItem must
                // already hold both objects; only their ids and code are filled.
                tpi.TabelaPreco.TabelaPrecoId = int.Parse(dr["id_tabela"].ToString());
                // Embalagem receives the unit text of the joined packaging, not the packaging id.
                tpi.Embalagem = dr["unidade"].ToString();
                tpi.Produto.Codigo = dr["id_produto"].ToString();
                tpi.Produto.ProdutoGrupoId = int.Parse(dr["id_grupo"].ToString());
                tpi.Valor = decimal.Parse(dr["valor"].ToString());
                retorno.Add(tpi);
            }

            return retorno;
        }
    }
}
