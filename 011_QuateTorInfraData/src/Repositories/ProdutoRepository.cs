/*
 * Maps products between the `produto` table of a Firebird database and `Produto` objects. Writes
 * are built by filling fixed SQL templates with `string.Format`: text values get their single
 * quotes doubled, and numbers go through `TrocaVirgulaPorPonto`. Reads append a WHERE clause to
 * one shared SELECT and turn each row into a `Produto`, fetching its csosn and origem through two
 * helper repositories. Every operation opens a new `FbAdoPDVContext` in a `using` block and stores
 * it in the shared `_db` field. Bulk inserts take ids from the `GEN_PRODUTO_ID` generator and then
 * move the generator to the last id they used.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.Validation.Geral;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Domain.Enums;
using QuateTor.Infra.Data.Contexts;
using QuateTor.Infra.Data.Repositories.Geral;
using System.Text;

namespace QuateTor.Infra.Data.Repositories
{
    public class ProdutoRepository : IProdutoRepository
    {
        /// <summary>
        /// Reassigned by every `using` block, so after a call it holds a context that has already
        /// been disposed; no method reads it outside its own block.
        /// </summary>
        private FbAdoPDVContext _db;

        //informações auxiliares
        private readonly ProdutoOrigemRepository _produtoOrigemRepository;
        private readonly CsosnRepository _csosnRepository;

        /// <summary>
        /// The lookup repositories are created once here and reused for every row that
        /// `TransfomarEmLista` reads.
        /// </summary>
        public ProdutoRepository()
        {
            _produtoOrigemRepository = new ProdutoOrigemRepository();
            _csosnRepository = new CsosnRepository();
        }

        /// <summary>
        /// Left joins keep products that have no matching ibpt or cest row. The `coalesce` on
        /// `excecao` makes a null exception match an empty one. The `coalesce(..., 0)` on the rates
        /// means `decimal.Parse` gets "0" instead of an empty string when no ibpt row matches.
        /// Callers append a clause that starts with " where p.", so the alias `p` must stay.
        /// </summary>
        public string StrSelect
        {
            get
            {
                return "select p.produto_id, p.produto_grupo_id, p.embalagem_id, p.codigo, p.referencia_produto, p.codigo_barras, p.descricao," +
                    " p.unidade_medida, p.valor_venda, p.cst_icms, p.origem, p.csosn, p.cst_pis_cofins, p.aliquota_pis, p.aliquota_cofins," +
                    " p.aliquota_icms, p.aliquota_pis_real, p.aliquota_cofins_real, p.reducao_icms_percentual, p.reducao_icms, p.estoque_atual," +
                    " p.irpj, p.codigo_anp, p.usa_balanca, p.origem_cadastro, p.ncm as ncm_codigo, p.ncm_excecao," +
                    " coalesce(ibpt.aliquota_nacional_federal, 0) as aliquota_nacional_federal, coalesce(ibpt.aliquota_importado_federal, 0) as aliquota_importado_federal," +
                    " coalesce(ibpt.aliquota_estadual, 0) as aliquota_estadual, coalesce(ibpt.aliquota_municipal, 0) as aliquota_municipal, ibpt.versao as ncm_versao," +
                    " p.cest as cest_codigo, cest.descricao as cest_descricao from produto p left join ibpt on (ibpt.codigo = p.ncm and coalesce(ibpt.excecao, '') = coalesce(p.ncm_excecao, ''))" +
                    " left join cest on (cest.codigo = p.cest) ";
            }
        }

        /// <summary>
        /// Holds 28 placeholders, {0} to {27}. Those in quotes (2–6, 8–12, 19, 20, 26) take text,
        /// and the rest take numbers. Csosn and origem are written as the quoted text of their ids.
        /// The argument lists in `Incluir` and `IncluirMuitos` must follow this order exactly.
        /// </summary>
        public string StrInsert
        {
            get
            {
                return "insert into produto ( produto_id, produto_grupo_id, codigo, referencia_produto, codigo_barras, descricao, unidade_medida, valor_venda, ncm," +
                       " ncm_excecao, cst_icms, csosn, cst_pis_cofins, aliquota_pis, aliquota_cofins, aliquota_icms, estoque_atual, irpj, usa_balanca, codigo_anp, " +
                       "origem, aliquota_pis_real,aliquota_cofins_real,reducao_icms,reducao_icms_percentual, origem_cadastro, cest, embalagem_id ) values " +
                       "({0}, {1}, '{2}', '{3}', '{4}', '{5}', '{6}', {7}, '{8}', '{9}','{10}','{11}', '{12}', {13}, {14}, {15}, {16}, {17}, {18}, '{19}', '{20}', {21}, {22}, {23}, {24}, {25}, '{26}', {27}); ";
            }
        }

        /// <summary>
        /// Matches the row by `codigo` plus `produto_grupo_id`, not by `produto_id`. `produto_id`,
        /// `estoque_atual` and `origem_cadastro` are never changed here. Placeholder {23} is the
        /// code and {24} is the group.
        /// </summary>
        public string StrUpdate
        {
            get
            {
                return "update produto set origem = '{0}', referencia_produto = '{1}', codigo_barras = '{2}', descricao = '{3}', unidade_medida = '{4}', valor_venda = {5}, ncm = '{6}', " +
                    "ncm_excecao = '{7}', cst_icms = '{8}', csosn = '{9}', cst_pis_cofins = '{10}', aliquota_pis = {11}, aliquota_cofins = {12}, aliquota_icms = {13}, irpj = {14}, " +
                    "usa_balanca = {15}, codigo_anp = '{16}', aliquota_pis_real = {17}, aliquota_cofins_real = {18}, reducao_icms = {19}, reducao_icms_percentual = {20}, cest = '{21}', embalagem_id = {22} where codigo = '{23}' and produto_grupo_id = {24}; ";
            }
        }

        /// <summary>
        /// Has no WHERE clause. `ExcluirTodos` runs it alone to empty the table, and the other
        /// delete methods append their own clause.
        /// </summary>
        public string StrDelete
        {
            get
            {
                return "delete from produto ";
            }
        }

        /// <summary>
        /// Uses the `ProdutoId` already set on the entity rather than asking the generator, and
        /// returns the same instance. Unlike `IncluirMuitos`, it passes the reference and
        /// description through `TrocaCaracteresEspeciais` before escaping.
        /// </summary>
        public Produto Incluir(Produto produto)
        {
            var script = string.Format(StrInsert, produto.ProdutoId, produto.ProdutoGrupoId, EscaparAspas(produto.Codigo), EscaparAspas(produto.ReferenciaProduto.TrocaCaracteresEspeciais()),
                EscaparAspas(produto.CodigoBarras), EscaparAspas(produto.Descricao.TrocaCaracteresEspeciais()), EscaparAspas(produto.UnidadeMedida), produto.ValorVenda.TrocaVirgulaPorPonto(), EscaparAspas(produto.Ncm.Codigo), EscaparAspas(produto.Ncm.Excecao), 
                EscaparAspas(produto.CstIcms), EscaparAspas(Convert.ToString(produto.Csosn.CsosnId)), EscaparAspas(produto.CstPisCofins), produto.AliquotaPis.TrocaVirgulaPorPonto(), produto.AliquotaCofins.TrocaVirgulaPorPonto(), 
                produto.AliquotaIcms.TrocaVirgulaPorPonto(), produto.EstoqueAtual.TrocaVirgulaPorPonto(), produto.Irpj.GetHashCode(), (produto.UsaBalanca ? 1 : 0), EscaparAspas(produto.CodigoAnp), 
                EscaparAspas(Convert.ToString(produto.Origem.ProdutoOrigemId)), produto.AliquotaPisReal.TrocaVirgulaPorPonto(), produto.AliquotaCofinsReal.TrocaVirgulaPorPonto(),
                produto.ReducaoIcms.GetHashCode(), produto.ReducaoIcmsPercentual.TrocaVirgulaPorPonto(), produto.OrigemCadastroProduto.GetHashCode(), EscaparAspas(produto.Cest.Codigo), produto.EmbalagemId);

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(script);

            return produto;
        }

        /// <summary>
        /// Inserts in batches of 500 statements. For example, 1,200 products are sent as 500, 500
        /// and then 200.
        /// </summary>
        public void IncluirMuitos(IEnumerable<Produto> produtos)
        {
            var qtde = 0;
            StringBuilder comando = new StringBuilder();

            // `GEN_ID(..., 1)` already moves the generator forward. Each product then gets a
            // pre-incremented id: if the generator stood at 10, the call returns 11 and three
            // products get 12, 13 and 14.
            var newProdutoId = ObterNovoProdutoId();

            foreach (var produto in produtos)
            {
                qtde = qtde + 1;

                comando.Append(string.Format(StrInsert, ++newProdutoId, produto.ProdutoGrupoId, EscaparAspas(produto.Codigo), EscaparAspas(produto.ReferenciaProduto), EscaparAspas(produto.CodigoBarras), EscaparAspas(produto.Descricao), EscaparAspas(produto.UnidadeMedida), produto.ValorVenda.TrocaVirgulaPorPonto(), 
                    EscaparAspas(produto.Ncm.Codigo), EscaparAspas(produto.Ncm.Excecao), EscaparAspas(produto.CstIcms), EscaparAspas(Convert.ToString(produto.Csosn.CsosnId)), EscaparAspas(produto.CstPisCofins), produto.AliquotaPis.TrocaVirgulaPorPonto(), produto.AliquotaCofins.TrocaVirgulaPorPonto(), 
                    produto.AliquotaIcms.TrocaVirgulaPorPonto(), produto.EstoqueAtual.TrocaVirgulaPorPonto(), produto.Irpj.GetHashCode(), (produto.UsaBalanca ? 1 : 0), EscaparAspas(produto.CodigoAnp), EscaparAspas(Convert.ToString(produto.Origem.ProdutoOrigemId)),
                    produto.AliquotaPisReal.TrocaVirgulaPorPonto(), produto.AliquotaCofinsReal.TrocaVirgulaPorPonto(), produto.ReducaoIcms.GetHashCode(), produto.ReducaoIcmsPercentual.TrocaVirgulaPorPonto(), 
                    produto.OrigemCadastroProduto.GetHashCode(), EscaparAspas(produto.Cest.Codigo), produto.EmbalagemId));

                // Each full batch is sent through its own context, and the builder is replaced so
                // the next batch starts empty.
                if (qtde == 500)
                {
                    using (_db = new FbAdoPDVContext())
                        _db.ExecutaComandoLote(comando);

                    qtde = 0;
                    comando = new StringBuilder();
                }
            }

            // Sends the leftover statements from the last, partial batch. When the count is an
            // exact multiple of 500 or the input is empty, the builder is empty and this is
            // skipped.
            if (!comando.ToString().StringEstaVazia())
                using (_db = new FbAdoPDVContext())
                    _db.ExecutaComandoLote(comando);

            // Moves the generator to the last id assigned, 14 in the example above, so later
            // `GEN_ID` calls continue after it. With no products, it is set to the value that
            // `ObterNovoProdutoId` returned.
            AtualizaGenerator(newProdutoId);
        }

        /// <summary>
        /// Fills `StrUpdate` in placeholder order, with origem first and then code and group last
        /// for the WHERE clause. It applies `TrocaCaracteresEspeciais` to the reference and
        /// description, as `Incluir` does.
        /// </summary>
        public void Alterar(Produto produto)
        {
            var script = string.Format(StrUpdate, EscaparAspas(Convert.ToString(produto.Origem.ProdutoOrigemId)), EscaparAspas(produto.ReferenciaProduto.TrocaCaracteresEspeciais()),
                EscaparAspas(produto.CodigoBarras), EscaparAspas(produto.Descricao.TrocaCaracteresEspeciais()), EscaparAspas(produto.UnidadeMedida), produto.ValorVenda.TrocaVirgulaPorPonto(),
                EscaparAspas(produto.Ncm.Codigo), EscaparAspas(produto.Ncm.Excecao), EscaparAspas(produto.CstIcms), EscaparAspas(Convert.ToString(produto.Csosn.CsosnId)), EscaparAspas(produto.CstPisCofins), produto.AliquotaPis.TrocaVirgulaPorPonto(), 
                produto.AliquotaCofins.TrocaVirgulaPorPonto(),produto.AliquotaIcms.TrocaVirgulaPorPonto(), produto.Irpj.GetHashCode(), (produto.UsaBalanca ? 1 : 0), 
                EscaparAspas(produto.CodigoAnp), produto.AliquotaPisReal.TrocaVirgulaPorPonto(), produto.AliquotaCofinsReal.TrocaVirgulaPorPonto(),
                produto.ReducaoIcms.GetHashCode(), produto.ReducaoIcmsPercentual.TrocaVirgulaPorPonto(), EscaparAspas(produto.Cest.Codigo), produto.EmbalagemId, EscaparAspas(produto.Codigo), produto.ProdutoGrupoId);

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(script);
        }

        /// <summary>
        /// Same batching pattern as `IncluirMuitos`, but with 200 statements per batch and no id
        /// handling. These strings do not go through `TrocaCaracteresEspeciais`.
        /// </summary>
        public void AlterarMuitos(IEnumerable<Produto> produtos)
        {
            var qtde = 0;
            StringBuilder comando = new StringBuilder();

            foreach (var produto in produtos)
            {
                qtde = qtde + 1;

                comando.Append(string.Format(StrUpdate, EscaparAspas(Convert.ToString(produto.Origem.ProdutoOrigemId)), EscaparAspas(produto.ReferenciaProduto), EscaparAspas(produto.CodigoBarras), EscaparAspas(produto.Descricao), EscaparAspas(produto.UnidadeMedida), produto.ValorVenda.TrocaVirgulaPorPonto(),
                    EscaparAspas(produto.Ncm.Codigo), EscaparAspas(produto.Ncm.Excecao), EscaparAspas(produto.CstIcms), EscaparAspas(Convert.ToString(produto.Csosn.CsosnId)), EscaparAspas(produto.CstPisCofins), produto.AliquotaPis.TrocaVirgulaPorPonto(), produto.AliquotaCofins.TrocaVirgulaPorPonto(), produto.AliquotaIcms.TrocaVirgulaPorPonto(), 
                    produto.Irpj.GetHashCode(), (produto.UsaBalanca ? 1 : 0), EscaparAspas(produto.CodigoAnp), produto.AliquotaPisReal.TrocaVirgulaPorPonto(), produto.AliquotaCofinsReal.TrocaVirgulaPorPonto(), produto.ReducaoIcms.GetHashCode(), produto.ReducaoIcmsPercentual.TrocaVirgulaPorPonto(), EscaparAspas(produto.Cest.Codigo), produto.EmbalagemId, EscaparAspas(produto.Codigo), produto.ProdutoGrupoId));
                
                if (qtde == 200)
                {
                    using (_db = new FbAdoPDVContext())
                        _db.ExecutaComandoLote(comando);

                    qtde = 0;
                    comando = new StringBuilder();
                }
            }

            if (!comando.ToString().StringEstaVazia())
                using (_db = new FbAdoPDVContext())
                    _db.ExecutaComandoLote(comando);
        }

        /// <summary>
        /// Changes only `estoque_atual` and selects the row by `produto_id`. This is the field that
        /// `Alterar` leaves untouched.
        /// </summary>
        public void AtualizarEstoqueAtual(long produtoId, decimal novoEstoque)
        {
            var script = string.Format("update produto set estoque_atual = {0} ", novoEstoque.TrocaVirgulaPorPonto()) +
                           string.Format("where produto_id = {0}", produtoId);

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(script);
        }

        /// <summary>
        /// Deletes the single row whose `produto_id` equals the argument.
        /// </summary>
        public void Excluir(long funcionarioId)
        {
            var script = string.Format(StrDelete + " where produto_id = {0} ", funcionarioId);

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(script);
        }

        /// <summary>
        /// Deletes by `codigo`, one statement per line, and sends them all in a single batch with
        /// no size limit.
        /// </summary>
        public void ExcluirMuitos(IEnumerable<Produto> produtos)
        {
            StringBuilder comando = new StringBuilder();

            foreach (var produto in produtos)
               comando.AppendLine(string.Format(StrDelete + " where codigo = '{0}'; ", EscaparAspas(produto.Codigo)));

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComandoLote(comando);
        }

        /// <summary>
        /// After emptying the table it resets the generator to 0, so the next `ObterNovoProdutoId`
        /// returns 1.
        /// </summary>
        public void ExcluirTodos()
        {
            using (_db = new FbAdoPDVContext())
                _db.ExecutaComando(StrDelete);

            AtualizaGenerator(0);
        }

        /// <summary>
        /// `FirstOrDefault` gives null when no row matches.
        /// </summary>
        public Produto ObterPorId(long produtoId)
        {
            var script = string.Format(" where p.produto_id = {0}", produtoId);

            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + script)).FirstOrDefault();
        }

        public IEnumerable<Produto> ObterTodos()
        {
            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect));
        }

        public Produto ObterPorCodigo(string codigo)
        {
            var script = string.Format(" where p.codigo = '{0}'", EscaparAspas(codigo));

            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + script)).FirstOrDefault();
        }

        /// <summary>
        /// Wraps the text in `%` on both sides, so it matches any description that contains it
        /// anywhere.
        /// </summary>
        public IEnumerable<Produto> ObterDescricao(string descricao)
        {
            var script = string.Format(" where p.descricao like '%{0}%'", EscaparAspas(descricao));

            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + script));
        }

        public Produto ObterPorCodigoBarras(string codigoBarras)
        {
            var script = string.Format(" where p.codigo_barras = '{0}'", EscaparAspas(codigoBarras));

            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + script)).FirstOrDefault();
        }

        /// <summary>
        /// The pattern has no added wildcards, so it matches exactly unless the caller's text
        /// itself contains `%` or `_`.
        /// </summary>
        public Produto ObterPorReferenciaProduto(string referenciaProduto)
        {
            var script = string.Format(" where p.referencia_produto like '{0}'", EscaparAspas(referenciaProduto));

            using (_db = new FbAdoPDVContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(this.StrSelect + script)).FirstOrDefault();
        }

        /// <summary>
        /// Runs the full SELECT and reports only whether a first row can be read.
        /// </summary>
        public bool ExisteRegistroNaTabela()
        {
            using (_db = new FbAdoPDVContext())
                return _db.ExecutaComandoComRetorno(this.StrSelect).Read();
        }

        /// <summary>
        /// Reads every row into a `List` before returning. This lets callers return the result from
        /// inside their `using` block while the reader is still open.
        /// </summary>
        private IEnumerable<Produto> TransfomarEmLista(FbDataReader dr)
        {
            var lista = new List<Produto>();

            while (dr.Read())
            {
                EnumProdutoIrpj produtoIrpj;
                EnumReducaoIcms reducaoIcms;
                EnumOrigemCadastroProduto origemCadastroProduto;

                var produto = new Produto();
                produto.ProdutoId = long.Parse(dr["produto_id"].ToString());
                produto.ProdutoGrupoId = int.Parse(dr["produto_grupo_id"].ToString());
                produto.EmbalagemId = int.Parse(dr["embalagem_id"].ToString());
                produto.Codigo = dr["codigo"].ToString();
                produto.ReferenciaProduto = dr["referencia_produto"].ToString();
                produto.CodigoBarras = dr["codigo_barras"].ToString();
                produto.Descricao = dr["descricao"].ToString();
                produto.UnidadeMedida = dr["unidade_medida"].ToString();
                produto.ValorVenda = decimal.Parse(dr["valor_venda"].ToString());
                produto.CstIcms = dr["cst_icms"].ToString();
                produto.CstPisCofins = dr["cst_pis_cofins"].ToString();
                produto.AliquotaPis = decimal.Parse(dr["aliquota_pis"].ToString());
                produto.AliquotaCofins = decimal.Parse(dr["aliquota_cofins"].ToString());
                produto.AliquotaIcms = decimal.Parse(dr["aliquota_icms"].ToString());
                produto.AliquotaPisReal = decimal.Parse(dr["aliquota_pis_real"].ToString());
                produto.AliquotaCofinsReal = decimal.Parse(dr["aliquota_cofins_real"].ToString());
                produto.ReducaoIcmsPercentual = decimal.Parse(dr["reducao_icms_percentual"].ToString());
                // When the text cannot be parsed, `Enum.TryParse` leaves the out variable at the
                // enum's default. The enums were written as numbers through `GetHashCode`, and
                // `Enum.TryParse` accepts numeric strings.
                Enum.TryParse(dr["reducao_icms"].ToString(), out reducaoIcms);
                produto.ReducaoIcms = reducaoIcms;
                produto.EstoqueAtual = decimal.Parse(dr["estoque_atual"].ToString());
                Enum.TryParse(dr["irpj"].ToString(), out produtoIrpj);
                produto.Irpj = produtoIrpj;
                // Only the exact text "1" counts as true; any other value, including an empty one,
                // gives false. This matches the 1/0 that the write methods store.
                produto.UsaBalanca = (dr["usa_balanca"].ToString().Equals("1") ? true : false);
                produto.CodigoAnp = dr["codigo_anp"].ToString();
                // Issues one extra lookup per row for csosn and one for origem, using the stored
                // text ids.
                produto.DefinirCsosn(_csosnRepository.ObterPorId(dr["csosn"].ToString()));
                produto.DefinirOrigem(_produtoOrigemRepository.ObterPorId(dr["origem"].ToString()));
                Enum.TryParse(dr["origem_cadastro"].ToString(), out origemCadastroProduto);
                produto.OrigemCadastroProduto = origemCadastroProduto;
                // A missing cest row reads as empty strings, because `DBNull.ToString()` returns
                // "".
                produto.DefinirCest(new Cest() { Codigo = dr["cest_codigo"].ToString(), Descricao = dr["cest_descricao"].ToString()});
                produto.DefinirNcm(new Ibpt() { Codigo = dr["ncm_codigo"].ToString(), Excecao = dr["ncm_excecao"].ToString(), AliquotaNacionalFederal = decimal.Parse(dr["aliquota_nacional_federal"].ToString()),
                    AliquotaImportadoFederal = decimal.Parse(dr["aliquota_importado_federal"].ToString()), AliquotaEstadual = decimal.Parse(dr["aliquota_estadual"].ToString()),
                    AliquotaMunicipal = decimal.Parse(dr["aliquota_municipal"].ToString()), Versao = dr["ncm_versao"].ToString()});

                lista.Add(produto);
            }

            return lista;
        }

        public long ObterNovoProdutoId()
        {
            // Firebird's `GEN_ID` with step 1 increments the generator and returns the new value.
            // `RDB$DATABASE` always has exactly one row, so the select yields one result.
            var strScript = "SELECT GEN_ID(GEN_PRODUTO_ID, 1) as ID FROM RDB$DATABASE";

            using (_db = new FbAdoPDVContext())
            {
                FbDataReader retorno = _db.ExecutaComandoComRetorno(strScript);

                // The value is parsed as an `int` and then widened to `long`. -1 is returned when
                // no row is read, and `IncluirMuitos` would then start from id 0.
                if (retorno.Read())
                    return int.Parse(retorno["id"].ToString());
                else
                    return -1;
            }
        }

        /// <summary>
        /// Sets the generator to the given value directly. The next `GEN_ID(..., 1)` then returns
        /// that value plus 1.
        /// </summary>
        private void AtualizaGenerator(long produtoId)
        {
            var strScript = string.Format("SET GENERATOR GEN_PRODUTO_ID TO {0}", produtoId);

            using (_db = new FbAdoPDVContext())
                _db.ExecutaComandoComRetorno(strScript);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal; for example,
        /// `d'agua` becomes `d''agua`. Null stays null, and `string.Format` renders a null argument
        /// as an empty string, giving `''` in the script.
        /// </summary>
        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
