/*
 * Manages price tables in tabela_preco and reads them back with their items, products and company
 * through one joined query. The single and batch insert, update and delete methods build SQL with
 * string.Format, and every method opens its own FbAdoPDVContext. Ids come from the generator
 * GEN_TABELA_PRECO_ID. Incluir draws the next value, IncluirMuitos keeps the caller's ids and then
 * moves the generator to the highest one, and ExcluirTodos resets it to 0. Reads return active
 * tables only, and TransfomarEmLista folds the joined rows into one TabelaPreco per id.
 */
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.Infra.Data.Repositories
{
    public class TabelaPrecoRepository : ITabelaPrecoRepository
    {
        private FbAdoPDVContext _db;

        #region Querys
        public string StrSelect
        {
            get
            {
                // One row per item. Because the joins are inner, a table with no items, or an item
                // whose produto_codigo matches no product, is absent from every read. Both tp and
                // pi supply tabela_preco_id, and the join keeps them equal.
                return "select " +
                        "tp.tabela_preco_id, " +
                        "tp.descricao, " +
                        "tp.ativo, " +
                        "pi.tabela_preco_item_id, " +
                        "pi.valor, " +
                        "pi.tabela_preco_id, " +
                        "pi.produto_grupo_id, " +
                        "pi.embalagem, " +
                        "e.empresa_id, " +
                        "p.produto_id, " +
                        "p.codigo, " +
                        "p.descricao as produto_descricao " +
                    "from tabela_preco tp " +
                        "inner join empresa e on(e.empresa_id = tp.empresa_id) " +
                        "inner join tabela_preco_item pi on(pi.tabela_preco_id = tp.tabela_preco_id) " +
                        "inner join produto p on (p.codigo = pi.produto_codigo)";
            }
        }

        public string StrInsert
        {
            get
            {
                return "insert into tabela_preco" +
                        "(tabela_preco_id, " +
                        "descricao, " +
                        "ativo, " +
                        "empresa_id ) values (" +
                        "{0}, " +
                        "'{1}', " +
                        "{2}, " +
                        "{3}); ";
            }
        }

        public string StrUpdate
        {
            get
            {
                return "update tabela_preco set " +
                         "descricao = '{0}', " +
                         "ativo = {1} " +
                     "where tabela_preco_id = {2}; ";
            }
        }

        public string StrDelete
        {
            get
            {
                return "delete from tabela_preco ";
            }
        }
        #endregion QUERYS

        public TabelaPreco Incluir(TabelaPreco tabelaPreco)
        {
            // The id comes from the generator through a separate connection before the insert
            // runs. If that query returns no row, -1 is used. The caller gets back the same object
            // carrying the id.
            tabelaPreco.TabelaPrecoId = ObterTabelaPrecoId();

            var str = string.Format(StrInsert,
                        tabelaPreco.TabelaPrecoId,
                        Escapar(tabelaPreco.Descricao),
                        tabelaPreco.Ativo ? 1 : 0,
                        tabelaPreco.Empresa.EmpresaId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(str);
            }

            return tabelaPreco;
        }

        public void IncluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos)
        {
            var str = new StringBuilder();

            // Holds the highest id among the items. With no items it stays 0, and the generator
            // is then left as it is.
            long tbPrecoId = 0;

            foreach (var x in tabelasPrecos)
            {
                var strInsert = string.Format(StrInsert,
                        x.TabelaPrecoId,
                        Escapar(x.Descricao),
                        x.Ativo ? 1 : 0,
                        x.Empresa.EmpresaId);

                // Each insert goes on its own line of the batch.
                str.AppendLine(strInsert);

                // Tracks the highest id seen. For ids 3, 7 and 5 this ends at 7, and the generator
                // is then set to 7 so the next Incluir gets 8.
                tbPrecoId = Math.Max(tbPrecoId, x.TabelaPrecoId);
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(str);
            }

            // The generator update runs after the batch, in its own context.
            if (tbPrecoId > 0)
                AtualizaGenerator(tbPrecoId);
        }

        public void Alterar(TabelaPreco tabelaPreco)
        {
            // Only descricao and ativo change; empresa_id is left as stored.
            var str = string.Format(StrUpdate,
                       Escapar(tabelaPreco.Descricao),
                       tabelaPreco.Ativo ? 1 : 0,
                       tabelaPreco.TabelaPrecoId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(str);
            }
        }

        public void AlterarMuitos(IEnumerable<TabelaPreco> TabelasPrecos)
        {
            var str = new StringBuilder();

            foreach (var x in TabelasPrecos)
            {
                var strUpdate = string.Format(StrUpdate,
                          Escapar(x.Descricao),
                          x.Ativo ? 1 : 0,
                          x.TabelaPrecoId);

                str.AppendLine(strUpdate);
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(str);
            }
        }

        public void Excluir(int tabelaPrecoId)
        {
            var str = string.Format(StrDelete + " where tabela_preco_id = {0}; ",
                       tabelaPrecoId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComando(str);
            }
        }

        public void ExcluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos)
        {
            var str = new StringBuilder();

            foreach (var x in tabelasPrecos)
            {
                str.AppendLine(string.Format(StrDelete + " where tabela_preco_id = {0}; ",
                        x.TabelaPrecoId));
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(str);
            }
        }

        public void ExcluirTodos()
        {
            using (_db = new FbAdoPDVContext())
            {
                // StrDelete has no where clause here, so every row of tabela_preco is removed.
                // Resetting the generator to 0 then makes the next Incluir get id 1.
                _db.ExecutaComando(StrDelete);
            }

            AtualizaGenerator(0);
        }

        public IEnumerable<TabelaPreco> ObterPorDescricao(string descricao, int empresaId)
        {
            // The description matches anywhere in the text through LIKE '%…%'. Escaping touches
            // only quotes, so a % or _ inside descricao still acts as a LIKE wildcard.
            var str = string.Format(" where tp.ativo = 1 and tp.empresa_id = {0} and tp.descricao like '%{1}%'", empresaId, Escapar(descricao));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + str));
            }
        }

        public TabelaPreco ObterPorId(int tabelaPrecoId)
        {
            var str = string.Format(" where tp.ativo = 1 and tp.tabela_preco_id = {0}", tabelaPrecoId);

            using (_db = new FbAdoPDVContext())
            {
                // Returns null when the id does not exist or the table is inactive.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + str)).FirstOrDefault();
            }
        }

        public IEnumerable<TabelaPreco> ObterTodosPorEmpresaEProduto(int empresaId, string produtoCodigo)
        {
            // Because each row is one item, the filter on pi.produto_codigo leaves each returned
            // table holding only the items for that product, not its full item list.
            var str = string.Format(" where tp.ativo = 1 and tp.empresa_id = {0} and pi.produto_codigo = '{1}' ", empresaId, Escapar(produtoCodigo));

            using (_db = new FbAdoPDVContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + str));
            }
        }

        /// <summary>
        /// Groups consecutive rows that share tabela_preco_id into one TabelaPreco and adds every
        /// row's item to it. For ids 4, 4, 9: the first 4 opens a table, the second 4 adds a second
        /// item, 9 stores table 4 and opens table 9, and table 9 is stored after the loop.
        /// </summary>
        private IEnumerable<TabelaPreco> TransfomarEmLista(FbDataReader dr)
        {
            var result = new List<TabelaPreco>();

            TabelaPreco aux = null;
            TabelaPrecoItem item;

            // 0 means no table is open yet, so the first row always starts a table without storing
            // anything, given positive ids.
            var tbId = 0;

            while (dr.Read())
            {
                if (tbId != int.Parse(dr["tabela_preco_id"].ToString()))
                {
                    if (tbId > 0)
                        result.Add(aux);

                    aux = new TabelaPreco();

                    aux.TabelaPrecoId = int.Parse(dr["tabela_preco_id"].ToString());
                    aux.Descricao = dr["descricao"].ToString();
                    aux.Ativo = dr["ativo"].ToString().Equals("1") ? true : false;
                    aux.Empresa.EmpresaId = int.Parse(dr["empresa_id"].ToString());
                }

                item = new TabelaPrecoItem();
                // Each item points back to the table being built, so the next line sets that
                // table's own id again to the same value.
                item.TabelaPreco = aux;

                item.TabelaPrecoItemId = long.Parse(dr["tabela_preco_item_id"].ToString());
                item.TabelaPreco.TabelaPrecoId = int.Parse(dr["tabela_preco_id"].ToString());
                item.Embalagem = dr["embalagem"].ToString();
                item.Valor = decimal.Parse(dr["valor"].ToString());

                // Remembered so the next row can tell whether it belongs to the same table.
                tbId = int.Parse(dr["tabela_preco_id"].ToString());

                item.Produto.ProdutoId = long.Parse(dr["produto_id"].ToString());
                item.Produto.ProdutoGrupoId = int.Parse(dr["produto_grupo_id"].ToString());
                item.Produto.Codigo = dr["codigo"].ToString();
                item.Produto.Descricao = dr["produto_descricao"].ToString();

                aux.Itens.Add(item);
            }

            // With no rows aux is still null and the list stays empty. Otherwise the last table
            // has to be added here, because the loop only stores a table when the id changes.
            if (aux == null)
                return result;

            result.Add(aux);

            return result;
        }

        private int ObterTabelaPrecoId()
        {
            // GEN_ID with step 1 increments the generator and returns the new value. RDB$DATABASE
            // has a single row, so exactly one value comes back.
            var str = "SELECT GEN_ID(GEN_TABELA_PRECO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                var dr = _db.ExecutaComandoComRetorno(str);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());

                // Returned only when the query yields no row; Incluir then inserts with id -1.
                return -1;
            }

        }

        private void AtualizaGenerator(long tabelaPrecoId)
        {
            // SET GENERATOR fixes the current value, so the next GEN_ID(..., 1) returns that value
            // plus 1.
            var str = string.Format("SET GENERATOR GEN_TABELA_PRECO_ID TO {0}", tabelaPrecoId);

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoComRetorno(str);
            }

        }

        private static string Escapar(string valor)
        {
            // Doubles single quotes inside text values; null stays null.
            return valor == null ? null : valor.Replace("'", "''");
        }

    }
}
