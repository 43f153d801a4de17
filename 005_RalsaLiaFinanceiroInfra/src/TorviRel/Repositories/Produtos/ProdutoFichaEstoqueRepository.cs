/*
 * Writes and reads stock card entries in produto_ficha_estoque. A single entry is wrapped in a
 * list and sent through the batch Incluir. That method takes a generator id for every entry,
 * formats one insert per entry from the strIncluir template, and runs the joined text in one
 * ExecutaComandoLote call. ObterPorCfeEEmpresa reads back only the id, company and cfe id, and
 * fills just those three properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using FirebirdSql.Data.FirebirdClient;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using RalsaLia.Common.ValueObjects;

namespace RalsaLia.Financeiro.Infra.TorviRel.Repositories.Produtos
{
    public class ProdutoFichaEstoqueRepository : IProdutoFichaEstoqueRepository
    {
        private FbAdoContabilContext _db;

        private string _strSelect
        {
            get
            {
                return "select pfe.id, pfe.id_empresa, pfe.id_cfe from produto_ficha_estoque pfe ";
            }

        }

        private string strIncluir
        {
            get
            {
                // Placeholders 9, 10 and 13 carry their own quotes. The dates in 7 and 8 are
                // unquoted, so the caller can supply either the keyword null or a quoted literal.
                // Every statement ends with a semicolon so several can be appended into one batch.
                return "insert into produto_ficha_estoque (id, id_empresa, id_grupo, id_produto, origem, tipo_registro, id_nf, data_emissao, data_lancamento, especie, serie ,numero, cfo, obs, qtde, entrada_saida, id_embalagem, fator, qtde_embalagem, valor, id_cfe ) values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, '{9}', '{10}', {11}, {12}, '{13}', {14}, {15}, {16}, {17}, {18}, {19}, {20}); ";
            }
        }

        public void Incluir(ProdutoFichaEstoque fichaEstoque)
        {
            var listaFichaEstoque = new List<ProdutoFichaEstoque>();
            listaFichaEstoque.Add(fichaEstoque);

            Incluir(listaFichaEstoque);
        }

        public void Incluir(IEnumerable<ProdutoFichaEstoque> fichaEstoques)
        {
            var sqls = new StringBuilder();

            // Each entry calls ObterNovoId, which opens and disposes its own context, so n entries
            // cost n generator queries before the batch runs. Firebird generator increments are
            // not undone, so these ids are used up even if the batch later fails.
            foreach (var fichaEstoque in fichaEstoques)
            {
                // A null date becomes the SQL keyword null. Any other date is turned into a
                // string, parsed back with DateTime.Parse and written as dd.MM.yyyy in quotes. A
                // Cfop of 0 is also written as null, while 1234 is written as 1234. Nf and
                // Embalagem are read for every entry.
                sqls.Append(string.Format(strIncluir, ObterNovoId(), fichaEstoque.EmpresaId, fichaEstoque.ProdutoGrupoId, fichaEstoque.ProdutoId, fichaEstoque.OrigemRegistro.GetHashCode(),
                    fichaEstoque.TipoRegistro.GetHashCode(), fichaEstoque.Nf.NfId, fichaEstoque.DataEmissao == null ? "null" : "'" + DateTime.Parse(fichaEstoque.DataEmissao.ToString()).ToString("dd.MM.yyyy") +"'",
                                                      fichaEstoque.DataLancamento == null ? "null" : "'" + DateTime.Parse(fichaEstoque.DataLancamento.ToString()).ToString("dd.MM.yyyy") + "'",
                    EscaparAspas(Convert.ToString(fichaEstoque.Nf.Especie)), EscaparAspas(Convert.ToString(fichaEstoque.Nf.Serie)), fichaEstoque.Nf.Numero, fichaEstoque.Cfop == 0 ? "null" : fichaEstoque.Cfop.ToString(), EscaparAspas(fichaEstoque.Observacao),
                    Texto.TrocaVirgulaPorPonto(fichaEstoque.Quantidade), fichaEstoque.TipoEntradaSaida.GetHashCode(), fichaEstoque.Embalagem.EmbalagemId, Texto.TrocaVirgulaPorPonto(fichaEstoque.Embalagem.Fator), 
                    Texto.TrocaVirgulaPorPonto(fichaEstoque.Embalagem.Quantidade), Texto.TrocaVirgulaPorPonto(fichaEstoque.Valor), fichaEstoque.CfeId));
            }

            using (_db = new FbAdoContabilContext())
                _db.ExecutaComandoLote(sqls);
        }

        /// <summary>
        /// Filters on company and cfe id together. Returns an empty list when nothing matches.
        /// </summary>
        public IEnumerable<ProdutoFichaEstoque> ObterPorCfeEEmpresa(int empresaId, long cfeId)
        {
            using (_db = new FbAdoContabilContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + string.Format(" where pfe.id_empresa = {0} and pfe.id_cfe = {1}", empresaId, cfeId)));
        }

        private IEnumerable<ProdutoFichaEstoque> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<ProdutoFichaEstoque>();

            while (dr.Read())
            {
                var produtoFichaEstoque = new ProdutoFichaEstoque();

                produtoFichaEstoque.ProdutoFichaEstoqueId = int.Parse(dr["id"].ToString());
                produtoFichaEstoque.EmpresaId = int.Parse(dr["id_empresa"].ToString());
                produtoFichaEstoque.CfeId = long.Parse(dr["id_cfe"].ToString());

                lista.Add(produtoFichaEstoque);
            }

            return lista;
        }

        /// <summary>
        /// GEN_ID increments GEN_PRODUTO_FICHA_ESTOQUE_ID by 1 and returns the new value from the
        /// single row of RDB$DATABASE. -1 is returned only if no row is read.
        /// </summary>
        private int ObterNovoId()
        {
            var sql = "SELECT GEN_ID(GEN_PRODUTO_FICHA_ESTOQUE_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoContabilContext())
            {
                var dr = _db.ExecutaComandoComRetorno(sql);

                if (dr.Read())
                    return int.Parse(dr["id"].ToString());
            }

            return -1;
        }

        /// <summary>
        /// Doubles single quotes inside the value. Especie and Serie reach it through
        /// Convert.ToString, and a null result is formatted by string.Format as an empty string.
        /// </summary>
        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Disposes the context last stored in _db, if any. Each method's using block has already
        /// disposed the context it opened.
        /// </summary>
        public void Dispose()
        {
            if (_db != null)
                _db.Dispose();
        }
    }
}
