/*
 * Reads product rows from a Firebird database into Produto objects, and adds to or subtracts from
 * a product's reserved stock for one company. Each query method sets _comEstoque and _empresaId,
 * then reads _strSelect, which builds its SQL from those two fields, and passes the resulting
 * reader to TransfomarEmLista. TransfomarEmLista checks _comEstoque again to decide whether to
 * read stock columns, so the flag must be set before both steps. Every public method opens its own
 * FbAdoContabilContext in a using block and leaves it in _db.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalsaLia.Financeiro.Domain.Interfaces;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;
using RalsaLia.Financeiro.Infra.TorviRel.Contexts;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Common.ValueObjects;

namespace RalsaLia.Financeiro.Infra.TorviRel.Repositories.Produtos
{
    /// <summary>
    /// Each public method opens and disposes its own context. The instance keeps only the flags for
    /// the SELECT being built and the last context it opened.
    /// </summary>
    public class ProdutoRepository : IProdutoRepository, IDisposable
    {
        /// <summary>
        /// Reassigned by every public method. After a method returns, it refers to a context its
        /// using block has already disposed.
        /// </summary>
        private FbAdoContabilContext _db;
        /// <summary>
        /// Decides two things: whether _strSelect adds the produto_estoque join and its three stock
        /// columns, and whether TransfomarEmLista reads those columns.
        /// </summary>
        private bool _comEstoque;
        /// <summary>
        /// Only used when _comEstoque is true. It fills the company filter of the stock join.
        /// </summary>
        private int _empresaId;
        /// <summary>
        /// Computed again on every read, so the SQL follows the current values of _comEstoque and
        /// _empresaId. Callers append a " where ..." clause or use the text as it is.
        /// </summary>
        private string _strSelect
        {
            get
            {
                // The inner joins drop products that have no matching produto_grupo or
                // fnc_embalagens row. Most numeric columns are wrapped in coalesce so the parser
                // never sees NULL. The company filter sits in the ON clause of the left join, so a
                // product with no stock row for that company still appears, with stock read as 0.
                // For example, _empresaId = 3 gives "e.id_empresa = 3".
                return "select p.id, p.id_grupo, p.id_embalagens, coalesce(p.tipoestoque, 0) as tipoestoque, coalesce(p.status, 0) as status, " +
                    "p.cod_barras, p.apelido, p.referencia, p.descricao, p.descricao_fiscal, " +
                    "p.ncm, p.ex_fiscal_ncm, coalesce(p.tipo_produto, 0) as tipo_produto, coalesce(p.status_icms, 0) as status_icms, coalesce(p.aliq_icms, 0) as aliq_icms, " +
                    "coalesce(p.baseredtipo_icms, 0) as baseredtipo_icms, coalesce(p.baseredperc_icms, 0) as baseredperc_icms, coalesce(p.baseredstatus_icms, 0) as baseredstatus_icms, " +
                    "coalesce(p.status_ipi, 0) as status_ipi, coalesce(p.aliquota_ipi, 0) as aliquota_ipi, coalesce(p.baseredtipo_ipi, 0), baseredtipo_ipi, coalesce(p.baseredperc_ipi, 0) as baseredperc_ipi, " +
                    "coalesce(p.baseredstatus_ipi, 0) as baseredstatus_ipi, coalesce(p.irpj, 1) as irpj, p.grupo_produtos, p.status_ext_icms, " +
                    "coalesce(p.aliq_ext_icms, 0) as aliq_ext_icms, coalesce(p.baseredtipo_ext_icms, 0) as baseredtipo_ext_icms, coalesce(p.baseredperc_ext_icms, 0) as baseredperc_ext_icms, " +
                    "coalesce(p.baseredstatus_ext_icms, 0) as baseredstatus_ext_icms, p.cst_saida, p.cst_saida_ext, coalesce(p.vlr_ultimacompra, 0) as vlr_ultimacompra, " +
                    "coalesce(p.preco_custo, 0) as preco_custo, coalesce(p.custo_medio, 0) as custo_medio, " +
                    "coalesce(p.preco_venda, 0) as preco_venda, p.marca, p.ipi_cst, coalesce(p.ipi_embutido, 0) as ipi_embutido, " +
                    "coalesce(p.aliq_pis, 0) as aliq_pis, coalesce(p.aliq_cofins, 0) as aliq_cofins, coalesce(p.pis_cofins_considera_cumulativo, 0) as pis_cofins_considera_cumulativo, p.pis_cofins_cst, " +
                    "p.data_cadastro, p.csosn, p.pis_cofins_cst_entrada, p.ean8, coalesce(p.cod_anp, 0) as cod_anp, coalesce(p.perc_icms_diferido, 0) as perc_icms_diferido, " +
                    "coalesce(p.perc_icms_diferido_ext, 0) as perc_icms_diferido_ext, coalesce(p.id_cest, 0) as id_cest, coalesce(p.id_enquadramento_ipi, 0) as id_enquadramento_ipi, " +
                    "p.origem_mercadoria, p.observacoes, fe.unidade as embalagem_unidade, fe.descricao as embalagem_descricao, coalesce(fe.fator, 0) as embalagem_fator, " +
                    (_comEstoque ? "coalesce(e.estoque_maximo, 0) as estoque_maximo, " : "") +
                    (_comEstoque ? "coalesce(e.estoque_atual, 0) as estoque_atual, " : "") +
                    (_comEstoque ? "coalesce(e.estoque_reservado, 0) as estoque_reservado, " : "") +
                    "g.descricao as descricao_grupo, coalesce(pg.utiliza_ean8, 0) as utiliza_ean8 " +
                    "from produto p " +
                    "inner join produto_grupo pg on (pg.id = p.id_grupo) " +
                    "inner join fnc_embalagens fe on (fe.id = p.id_embalagens) " +
                    "left join grupo_produtos g on (g.id_grupo = p.id_grupo and g.id = p.grupo_produtos) " +
                    (_comEstoque ? "left join produto_estoque e on (p.id = e.id_produto and p.id_grupo = e.id_grupo and e.id_empresa = " + _empresaId + ") " : "");

            }
        }

        /// <summary>
        /// Adds estoqueAReservar to the reserved quantity of the produto_estoque row matched by
        /// company, product and group. If no row matches, the update changes nothing and no row is
        /// created.
        /// </summary>
        public void ReservarEstoque(int empresaId, int produtoId, int grupoId, decimal estoqueAReservar)
        {
            // coalesce makes a NULL reservation count as zero. With NULL reserved and
            // estoqueAReservar = 5, the new value is 5. With 2 reserved, it becomes 7.
            string strSql = "update produto_estoque set estoque_reservado = (coalesce(estoque_reservado, 0) + " + Texto.TrocaVirgulaPorPonto(estoqueAReservar) + ") " +
            "where id_empresa = " + empresaId + " and id_produto = " + produtoId + " and id_grupo = " + grupoId;

            // The command runs in its own context, which is disposed when the block ends.
            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Does the reverse of ReservarEstoque on the same row key, subtracting reservaASerRetirado
        /// from the reserved quantity.
        /// </summary>
        public void RetirarReservaDoEstoque(int empresaId, int produtoId, int grupoId, decimal reservaASerRetirado)
        {
            // A NULL reservation is treated as 0, so removing 4 from NULL stores -4. No lower
            // bound is applied here.
            string strSql = "update produto_estoque set estoque_reservado = (coalesce(estoque_reservado, 0) - " + Texto.TrocaVirgulaPorPonto(reservaASerRetirado) + ") " +
            "where id_empresa = " + empresaId + " and id_produto = " + produtoId + " and id_grupo = " + grupoId;

            using (_db = new FbAdoContabilContext())
            {
                _db.ExecutaComando(strSql);
            }
        }

        /// <summary>
        /// Returns the product matched by id and group, without stock data, or null when no row
        /// matches.
        /// </summary>
        public Produto ObterPorIdEGrupoId(int produtoId, int grupoId)
        {
            // Must be set before _strSelect is read and before mapping, or a value left by an
            // earlier call would change the query.
            _comEstoque = false;
            using (_db = new FbAdoContabilContext())
            {
                // TransfomarEmLista fills a list completely while the reader is still open, so the
                // result is still usable after the context is disposed.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + " where p.id = " + produtoId + " and p.id_grupo = " + grupoId)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Same as ObterPorIdEGrupoId, but also fills Produto.Estoque with the stock of company
        /// empresaId. A product without a stock row for that company gets zeros.
        /// </summary>
        public Produto ObterPorIdEGrupoIdComEstoque(int empresaId, int produtoId, int grupoId)
        {
            // Both fields must be set before _strSelect is read, because the join text and its
            // company filter come from them.
            _comEstoque = true;
            _empresaId = empresaId;
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect + " where p.id = " + produtoId + " and p.id_grupo = " + grupoId)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns every product that has a group and a packaging row, with no stock data. The list
        /// is empty when there are none.
        /// </summary>
        public IEnumerable<Produto> ObterTodos()
        {
            _comEstoque = false;
            using (_db = new FbAdoContabilContext())
            {
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Returns every product with its stock for company empresaId. There is no WHERE clause, so
        /// the company only limits the stock join, not which products are listed.
        /// </summary>
        public IEnumerable<Produto> ObterTodosComEstoqueEPorEmpresa(int empresaId)
        {
            _comEstoque = true;
            _empresaId = empresaId;
            using (_db = new FbAdoContabilContext())
            {
                // The whole reader is turned into a list before the context is disposed.
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(_strSelect));
            }
        }

        /// <summary>
        /// Builds one Produto per row. It expects the column aliases from _strSelect and reads the
        /// stock columns only when _comEstoque is set.
        /// </summary>
        private IEnumerable<Produto> TransfomarEmLista(FirebirdSql.Data.FirebirdClient.FbDataReader dr)
        {
            var produtos = new List<Produto>();
            while (dr.Read())
            {
                // ProdutoGrupo and Embalagem use nested initializers without new, so they set
                // properties on objects the Produto constructor must already have created. Ativo
                // is true only when status is 0, and UtilizaEan8 is true only when utiliza_ean8 is
                // 1. Each Enum.TryParse falls back to the enum's default value when parsing fails.
                // Text columns that can be NULL come out as empty strings, because DBNull.ToString
                // returns an empty string.
                var produto = new Produto()
                {
                    ProdutoId = int.Parse(dr["id"].ToString()),
                    ProdutoGrupo = { ProdutoGrupoId = int.Parse(dr["id_grupo"].ToString()), UtilizaEan8 = (int.Parse(dr["utiliza_ean8"].ToString()) == 1 ? true : false) },
                    Embalagem = { EmbalagemId = int.Parse(dr["id_embalagens"].ToString()), Descricao = dr["embalagem_descricao"].ToString(), UnidadeMedida = dr["embalagem_unidade"].ToString().Trim(), Fator = decimal.Parse(dr["embalagem_fator"].ToString()) },
                    TipoEstoque = (Enum.TryParse(dr["tipoestoque"].ToString(), out ProdutoTipoEstoque tipoEstoque) ? tipoEstoque : default(ProdutoTipoEstoque)),
                    Ativo = (int.Parse(dr["status"].ToString()) == 0 ? true : false),
                    CodigoBarras = dr["cod_barras"].ToString(),
                    Referencia = dr["apelido"].ToString(),
                    Descricao = dr["descricao"].ToString(),
                    DescricaoFiscal = dr["descricao_fiscal"].ToString(),
                    Ncm = dr["ncm"].ToString(),
                    NcmExcecao = dr["ex_fiscal_ncm"].ToString(),
                    ProdutoTipo = (Enum.TryParse(dr["tipo_produto"].ToString(), out ProdutoTipo tipoProduto) ? tipoProduto : default(ProdutoTipo)),
                    Irpj = (Enum.TryParse(dr["irpj"].ToString(), out ProdutoIrpj irpj) ? irpj : default(ProdutoIrpj)),
                    GrupoProduto = (dr["grupo_produtos"].ToString()),
                    Marca = dr["marca"].ToString(),
                    EAN8 = dr["ean8"].ToString(),
                    ProdutoAnpId = int.Parse(dr["cod_anp"].ToString()),
                    CestId = int.Parse(dr["id_cest"].ToString()),
                    OrigemMercadoria = dr["origem_mercadoria"].ToString(),
                    Observacao = dr["observacoes"].ToString()
                };
                // data_cadastro is not coalesced, so it is parsed only when it is present.
                // Otherwise DataCadastro keeps the value Produto gives it.
                if (dr["data_cadastro"] != DBNull.Value)
                    produto.DataCadastro = DateTime.Parse(dr["data_cadastro"].ToString());
                // Imposto and its IcmsInterno, IcmsExterno, Ipi, Pis and Cofins parts are written
                // through directly, so Produto must create them.
                produto.Imposto.IcmsInterno.CstSaida = dr["cst_saida"].ToString();
                produto.Imposto.IcmsInterno.Csosn = dr["csosn"].ToString();
                produto.Imposto.IcmsInterno.Status = (Enum.TryParse(dr["status_icms"].ToString(), out ProdutoStatusIcms statusIcms) ? statusIcms : default(ProdutoStatusIcms));
                produto.Imposto.IcmsInterno.Aliquota = decimal.Parse(dr["aliq_icms"].ToString());
                produto.Imposto.IcmsInterno.BaseReducaoTipo = (Enum.TryParse(dr["baseredtipo_icms"].ToString(), out ProdutoBaseReducaoTipoIcms tipoBaseReducaoIcms) ? tipoBaseReducaoIcms : default(ProdutoBaseReducaoTipoIcms));
                produto.Imposto.IcmsInterno.BaseReducaoPercentual = decimal.Parse(dr["baseredperc_icms"].ToString());
                produto.Imposto.IcmsInterno.BaseReducaoStatus = (Enum.TryParse(dr["baseredstatus_icms"].ToString(), out ProdutoBaseReducaoStatusIcms statusBaseReducaoIcms) ? statusBaseReducaoIcms : default(ProdutoBaseReducaoStatusIcms));
                produto.Imposto.IcmsInterno.PercentualDiferido = decimal.Parse(dr["perc_icms_diferido"].ToString());
                produto.Imposto.IcmsExterno.CstSaida = dr["cst_saida_ext"].ToString();
                // The out variables declared for the internal ICMS fields are reused here for the
                // external ICMS values.
                produto.Imposto.IcmsExterno.Status = (Enum.TryParse(dr["status_ext_icms"].ToString(), out statusIcms) ? statusIcms : default(ProdutoStatusIcms));
                produto.Imposto.IcmsExterno.Aliquota = decimal.Parse(dr["aliq_ext_icms"].ToString());
                produto.Imposto.IcmsExterno.BaseReducaoTipo = (Enum.TryParse(dr["baseredtipo_ext_icms"].ToString(), out tipoBaseReducaoIcms) ? tipoBaseReducaoIcms : default(ProdutoBaseReducaoTipoIcms));
                produto.Imposto.IcmsExterno.BaseReducaoPercentual = decimal.Parse(dr["baseredperc_ext_icms"].ToString());
                produto.Imposto.IcmsExterno.BaseReducaoStatus = (Enum.TryParse(dr["baseredstatus_ext_icms"].ToString(), out statusBaseReducaoIcms) ? statusBaseReducaoIcms : default(ProdutoBaseReducaoStatusIcms));
                produto.Imposto.IcmsExterno.PercentualDiferido = decimal.Parse(dr["perc_icms_diferido_ext"].ToString());
                produto.Imposto.Ipi.Cst = dr["ipi_cst"].ToString();
                produto.Imposto.Ipi.Status = (Enum.TryParse(dr["status_ipi"].ToString(), out ProdutoStatusIpi statusIpi) ? statusIpi : default(ProdutoStatusIpi));
                produto.Imposto.Ipi.Aliquota = decimal.Parse(dr["aliquota_ipi"].ToString());
                produto.Imposto.Ipi.BaseReducaoTipo = (Enum.TryParse(dr["baseredtipo_ipi"].ToString(), out ProdutoBaseReducaoTipoIpi tipoBaseReducaoIpi) ? tipoBaseReducaoIpi : default(ProdutoBaseReducaoTipoIpi));
                produto.Imposto.Ipi.BaseReducaoPercentual = decimal.Parse(dr["baseredperc_ipi"].ToString());
                produto.Imposto.Ipi.BaseReducaoStatus = (Enum.TryParse(dr["baseredstatus_ipi"].ToString(), out ProdutoBaseReducaoStatusIpi statusBaseReducaoIpi) ? statusBaseReducaoIpi : default(ProdutoBaseReducaoStatusIpi));
                produto.Imposto.Ipi.Embutido = (Enum.TryParse(dr["ipi_embutido"].ToString(), out ProdutoIpiTipoEmbutido tipoIpiEmbutido) ? tipoIpiEmbutido : default(ProdutoIpiTipoEmbutido));
                produto.Imposto.Ipi.ProdutoEnquadramentoIpiId = int.Parse(dr["id_enquadramento_ipi"].ToString());
                // PIS and COFINS read the same CST columns and the same cumulative flag. Only
                // their rates come from separate columns.
                produto.Imposto.Pis.CstSaida = dr["pis_cofins_cst"].ToString();
                produto.Imposto.Pis.CstEntrada = dr["pis_cofins_cst_entrada"].ToString();
                produto.Imposto.Pis.Aliquota = decimal.Parse(dr["aliq_pis"].ToString());
                produto.Imposto.Pis.ConsideraCumulativo = (int.Parse(dr["pis_cofins_considera_cumulativo"].ToString()) == 1 ? true : false);
                produto.Imposto.Cofins.CstSaida = dr["pis_cofins_cst"].ToString();
                produto.Imposto.Cofins.CstEntrada = dr["pis_cofins_cst_entrada"].ToString();
                produto.Imposto.Cofins.Aliquota = decimal.Parse(dr["aliq_cofins"].ToString());
                produto.Imposto.Cofins.ConsideraCumulativo = (int.Parse(dr["pis_cofins_considera_cumulativo"].ToString()) == 1 ? true : false);
                produto.ProdutoValor.PrecoCusto = decimal.Parse(dr["preco_custo"].ToString());
                produto.ProdutoValor.ValorUltimaCompra = decimal.Parse(dr["vlr_ultimacompra"].ToString());
                produto.ProdutoValor.CustoMedio = decimal.Parse(dr["custo_medio"].ToString());
                produto.ProdutoValor.PrecoVenda = decimal.Parse(dr["preco_venda"].ToString());
                // The stock columns are in the result set only when _comEstoque is true, so they
                // are read only in that case. Otherwise Estoque keeps its initial values.
                if (_comEstoque)
                {
                    produto.Estoque.EstoqueMax = decimal.Parse(dr["estoque_maximo"].ToString());
                    produto.Estoque.EstoqueAtual = decimal.Parse(dr["estoque_atual"].ToString());
                    produto.Estoque.EstoqueReservado = decimal.Parse(dr["estoque_reservado"].ToString());
                }
                produtos.Add(produto);
            }
            return produtos;
        }

        /// <summary>
        /// The null-conditional call covers an instance on which no method has run yet. Any context
        /// already opened has been disposed by its own using block.
        /// </summary>
        public void Dispose()
        {
            _db?.Dispose();
        }
    }
}
