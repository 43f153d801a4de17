/*
 * Writes price-table items to tabela_preco_item in batches. Incluir, Alterar and Excluir each
 * format one statement per item from a template, append it to _sb and send the whole text through
 * a single ExecutaComandoLote call on a new FbAdoPDVContext. An empty item sequence sends an empty
 * batch.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuateTor.Infra.Data.Repositories
{
    public class TabelaPrecoItemRepository : ITabelaPrecoItemRepository
    {
        private FbAdoPDVContext _db;

        /// <summary>
        /// Replaced with a fresh builder at the start of every write method, so each batch holds
        /// only that call's statements.
        /// </summary>
        private StringBuilder _sb;

        #region Querys

        /// <summary>
        /// Positional template in which text columns are quoted and numeric columns are not. It
        /// ends in "; " so consecutive statements stay apart in the batch.
        /// </summary>
        public string SqlInsert
        {
            get
            {
                return "insert into tabela_preco_item ( " +
                         "tabela_preco_item_id, " +
                         "tabela_preco_id, " +
                         "produto_codigo, " +
                         "produto_grupo_id, " +
                         "embalagem, " +
                         "valor " +
                     ") values (" +
                        "{0}, " +
                        "{1}, " +
                        "'{2}', " +
                        "{3}, " +
                        "'{4}', " +
                        "{5}); ";
            }
        }

        public string SqlUpdate
        {
            get
            {
                return "update tabela_preco_item set " +
                         "valor = {0}, " +
                         "embalagem = '{1}' " +
                     "where " +
                         "tabela_preco_item_id = {2}; ";
            }
        }

        public string SqlDelete
        {
            get
            {
                return "delete from tabela_preco_item ";
            }
        }

        #endregion Querys

        public void Incluir(IEnumerable<TabelaPrecoItem> itens)
        {
            _sb = new StringBuilder();

            foreach (var x in itens)
            {
                // Produto.Codigo and Embalagem are quote-escaped. Valor goes through
                // Texto.TrocaVirgulaPorPonto and lands unquoted in the numeric slot. The table id
                // comes from the item's TabelaPreco and the group id from its Produto.
                var str = string.Format(SqlInsert,
                          x.TabelaPrecoItemId,
                          x.TabelaPreco.TabelaPrecoId,
                          Escapar(x.Produto.Codigo),
                          x.Produto.ProdutoGrupoId,
                          Escapar(x.Embalagem),
                          Texto.TrocaVirgulaPorPonto(x.Valor));

                _sb.Append(str);
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(_sb);
            }
        }

        public void Alterar(IEnumerable<TabelaPrecoItem> itens)
        {
            _sb = new StringBuilder();

            foreach (var x in itens)
            {
                // Only valor and embalagem change. The row is matched by TabelaPrecoItemId, so
                // table, product and group stay as stored.
                var str = string.Format(SqlUpdate,
                          Texto.TrocaVirgulaPorPonto(x.Valor),
                          Escapar(x.Embalagem),
                          x.TabelaPrecoItemId);

                _sb.Append(str);
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(_sb);
            }
        }

        public void Excluir(IEnumerable<TabelaPrecoItem> itens)
        {
            _sb = new StringBuilder();

            foreach (var x in itens)
            { 
                // One delete per item, keyed only by its id.
                var str = string.Format(SqlDelete + " where tabela_preco_item_id = {0}; ",
                          x.TabelaPrecoItemId);

                _sb.Append(str);
            }

            using (_db = new FbAdoPDVContext())
            {
                _db.ExecutaComandoLote(_sb);
            }
        }

        /// <summary>
        /// Doubles single quotes inside text values; null stays null.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
