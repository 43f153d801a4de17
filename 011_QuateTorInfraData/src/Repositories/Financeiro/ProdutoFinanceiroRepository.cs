/*
 * Reads products from the financial Firebird database with one joined query and maps each row into
 * a Produto, turning stored tax codes into the ones the product model uses according to the
 * company's tax regime. DefinirEmpresa must be called before ObterPorCodigo or ObterTodos, because
 * the mapper reads _empresa.Configuracao for every row and attaches that company to each product.
 * Each read opens and disposes its own FbAdoFinanceiroContext, and the reader is drained into a
 * list inside that scope. Any failure while mapping is rethrown with the code of the product being
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.Data.Contexts;

namespace QuateTor.Infra.Data.Repositories.Financeiro
{
    public class ProdutoFinanceiroRepository : IProdutoFinanceiroRepository
    {
        private FbAdoFinanceiroContext _db;
        /// <summary>
        /// Company set by DefinirEmpresa; its tax regime and form of taxation choose the branch
        /// taken in TransfomarEmLista.
        /// </summary>
        private Empresa _empresa;

        public string StrSelect
        {
            // Most nullable columns are coalesced to defaults (csosn to 102, irpj to 1, rates to
            // 0) so the mapper can parse them. cst_saida is split: its first character is origem,
            // or 0 when it is null or empty, and characters two and three are cst_icms; for 060
            // that gives origem 0 and cst_icms 60. PIS and COFINS rates are selected twice so the
            // _real copies keep the stored rate after the mapper overrides the others. The inner
            // join on produto_grupo drops products without a group; ibpt matches on ncm with null
            // exceptions compared as empty.
            get { return @"select p.id as codigo, 
                                  p.id_grupo as produto_grupo_id, 
                                  coalesce(p.id_embalagens, 0) as id_embalagens,
                                  p.descricao, p.descricao_fiscal, 
                                  eb.unidade as unidade_medida, 
                                  p.apelido as referencia_produto, 
                                  p.cod_barras as codigo_barras,
                                  coalesce(p.ean8, '') as codigo_barras_ean8,  
                                  coalesce(p.preco_venda, 0) as valor_venda, 
                                  p.ncm,  
                                  p.ex_fiscal_ncm, 
                                  coalesce(ce.codigo, '') as cest_codigo,
                                  coalesce(ib.aliqnacional_ibpt, 0) as aliquota_nascional_ncm,
                                  substring(coalesce(p.cst_saida, '') from 2 for 2) as cst_icms,
                                  coalesce(p.csosn, '102') as csosn,
                                  coalesce(p.aliq_pis, 0) as aliquota_pis,
                                  coalesce(p.aliq_cofins, 0) as aliquota_cofins,
                                  coalesce(p.aliq_icms, 0) as aliquota_icms,
                                  coalesce(p.irpj, 1) as irpj,
                                  
                                  coalesce(p.baseredtipo_icms, 0) as reducao_icms,
                                  coalesce(p.baseredperc_icms, 0) as reducao_icms_percentual,

                                  coalesce(p.pis_cofins_cst, '') as cst_pis_cofins,
                                  coalesce(p.aliq_pis, 0) as aliquota_pis_real,
                                  coalesce(p.aliq_cofins, 0) as aliquota_cofins_real,
                                  
                                  substring(iif(coalesce(p.cst_saida, '0') = '', '0', coalesce(p.cst_saida, '0'))  from 1 for 1) as origem,
                                  
                                  anp.codigo as codigo_anp,
                                  coalesce(p.usa_balanca, 0) as usa_balanca,
                                  
                                  pg.utiliza_ean8,
                                  coalesce(pe.estoque_atual, 0) as estoque_atual,
                                  coalesce(pe.estoque_reservado, 0) as estoque_reservado
                                  
                                  from
                                    produto p
                                    inner join produto_grupo pg on(pg.id = p.id_grupo)
                                    
                                    left join fnc_embalagens eb on(eb.id = p.id_embalagens)
                                    left join ibpt ib on(ib.ncm_ibpt = p.ncm and coalesce(ib.ex_ibpt, '') = coalesce(p.ex_fiscal_ncm, ''))

                                    left join produto_anp anp on (anp.id = p.cod_anp)
                                    left join cest ce on (ce.id = p.id_cest)
                                    left join produto_estoque pe on (pe.id_produto = p.id and pe.id_grupo = p.id_grupo) "; }
        }

        public Produto ObterPorCodigo(string codigo)
        {
            // The code is compared as a quoted literal with single quotes doubled; FirstOrDefault
            // yields null when no product matches.
            var sqlWhere = string.Format(" where p.id = '{0}' ", codigo == null ? null : codigo.Replace("'", "''"));

            using (_db = new FbAdoFinanceiroContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect + sqlWhere)).FirstOrDefault();
        }

        public IEnumerable<Produto> ObterTodos()
        {
            using (_db = new FbAdoFinanceiroContext())
                return TransfomarEmLista(_db.ExecutaComandoComRetorno(StrSelect));
        }

        public void DefinirEmpresa(Empresa empresa)
        {
            _empresa = empresa;
        }

        public void ExecutarProcedureCorrigeProdutoEmbalagens()
        {
            // Runs the stored procedure corrige_prod_embalagens with no parameters and reads no
            // result.
            var sql = string.Format("execute procedure corrige_prod_embalagens;");
            using (_db = new FbAdoFinanceiroContext())
                _db.ExecutaComando(sql);
        }

        private IEnumerable<Produto> TransfomarEmLista(FbDataReader dr)
        {
            var retorno = new List<Produto>();
            string csosnProdutoId;
            EnumProdutoIrpj irpj;
            EnumReducaoIcms reducaoIcms;
            // Holds the code of the last product whose code was read, for the message in the catch
            // block; a row failing before its code is read reports the previous row's code, or an
            // empty one on the first row.
            var codigoProduto = "";

            try
            {
                while (dr.Read())
                {
                    var prod = new Produto();
                    prod.OrigemCadastroProduto = EnumOrigemCadastroProduto.Extraida;
                    ProdutoEmpresa.DefinirEmpresa(prod, _empresa); //Define empresa a qual aquele produto esta sendo extraido.
                    // int.Parse and decimal.Parse throw on a DBNull column, since it renders as an
                    // empty string; the catch below wraps that error.
                    prod.ProdutoGrupoId = int.Parse(dr["produto_grupo_id"].ToString());
                    prod.EmbalagemId = int.Parse(dr["id_embalagens"].ToString());
                    prod.Codigo = dr["codigo"].ToString();
                    codigoProduto = prod.Codigo;
                    prod.ReferenciaProduto = Texto.TrocaCaracteresEspeciais(dr["referencia_produto"].ToString());

                    prod.EstoqueAtual = 0;

                    int utilizaEan8;
                    // utiliza_ean8 comes from the product group: 0 picks the regular barcode, any
                    // other number picks the EAN-8 column, which the query turns into an empty
                    // string when null.
                    utilizaEan8 = int.Parse(dr["utiliza_ean8"].ToString());

                    if (utilizaEan8 == 0)
                        prod.CodigoBarras = dr["codigo_barras"].ToString();
                    else
                        prod.CodigoBarras = dr["codigo_barras_ean8"].ToString();


                    prod.Descricao = Texto.TrocaCaracteresEspeciais(dr["descricao"].ToString());
                    prod.UnidadeMedida = Texto.TrocaCaracteresEspeciais(dr["unidade_medida"].ToString());

                    prod.ValorVenda = decimal.Parse(dr["valor_venda"].ToString());


                    prod.DefinirNcm(new Ibpt
                        {
                            Codigo = dr["ncm"].ToString(),
                            Excecao = dr["ex_fiscal_ncm"].ToString()
                        });

                    prod.DefinirOrigem(new ProdutoOrigem
                        {
                            ProdutoOrigemId = dr["origem"].ToString()
                        });

                    prod.DefinirCest(new Cest
                        {
                            Codigo = dr["cest_codigo"].ToString()
                        });

                    // Trimmed so padded codes still match the switch cases below.
                    csosnProdutoId = dr["csosn"].ToString().Trim();

                    // Simples Nacional products get a blank PIS/COFINS CST replaced by 49, a fixed
                    // ICMS CST of 41 and a reduced set of CSOSN codes; AliquotaPis and
                    // AliquotaCofins are not assigned in this branch.
                    if (_empresa.Configuracao.RegimeTributario == EnumRegimeTributario.SimplesNacional)
                    {
                        prod.CstPisCofins = string.IsNullOrWhiteSpace(dr["cst_pis_cofins"].ToString()) ? "49"
                            : dr["cst_pis_cofins"].ToString();

                        prod.DefinirCsosn(new Csosn
                        {
                            CsosnId = csosnProdutoId
                        });

                        prod.CstIcms = "41";

                        // 0, 101 and 103 become 102, and 201, 202 and 203 become 500; any other
                        // code, such as 102 or 500, stays as stored. For example a stored 202
                        // comes out as 500.
                        switch (prod.Csosn.CsosnId)
                        {
                            case "0":
                                prod.Csosn.CsosnId = "102";
                                break;

                            case "101":
                                prod.Csosn.CsosnId = "102";
                                break;

                            case "103":
                                prod.Csosn.CsosnId = "102";
                                break;

                            case "201":
                                prod.Csosn.CsosnId = "500";
                                break;

                            case "202":
                                prod.Csosn.CsosnId = "500";
                                break;

                            case "203":
                                prod.Csosn.CsosnId = "500";
                                break;
                        }
                    }
                    else
                    {
                        // Outside Simples Nacional, blank CSTs become empty strings and the CSOSN
                        // is kept without mapping.
                        prod.CstPisCofins = string.IsNullOrWhiteSpace(dr["cst_pis_cofins"].ToString())
                                                ? ""
                                                : dr["cst_pis_cofins"].ToString();

                        prod.CstIcms = string.IsNullOrWhiteSpace(dr["cst_icms"].ToString())
                            ? ""
                            : dr["cst_icms"].ToString();

                        prod.DefinirCsosn(new Csosn
                        {
                            CsosnId = csosnProdutoId
                        });
                        
                        // 10 and 30 become 60, 50 and 51 become 90, and 70 becomes 20; other
                        // codes, including an empty one, stay unchanged.
                        switch (prod.CstIcms)
                        {
                            case "10":
                                prod.CstIcms = "60";
                                break;

                            case "30":
                                prod.CstIcms = "60";
                                break;

                            case "50":
                                prod.CstIcms = "90";
                                break;

                            case "51":
                                prod.CstIcms = "90";
                                break;
                            case "70":
                                prod.CstIcms = "20";
                                break;
                        }

                        // When the PIS/COFINS CST is 01 and the stored COFINS rate is 0, fixed
                        // rates apply: 3 and 0.65 under Presumido, 7.60 and 1.65 under
                        // RealSimplificado. For example a Presumido product with CST 01 and a null
                        // COFINS rate gets COFINS 3 and PIS 0.65, while AliquotaCofinsReal below
                        // stays 0. Any other case copies the stored rates.
                        if (_empresa.Configuracao.FormaTributacao == EnumFormaTributacao.Presumido && (prod.CstPisCofins == "01") && (decimal.Parse(dr["aliquota_cofins"].ToString()) == 0))
                        {
                            prod.AliquotaCofins = 3;
                            prod.AliquotaPis = 0.65m;
                        }
                        else if (_empresa.Configuracao.FormaTributacao == EnumFormaTributacao.RealSimplificado && (prod.CstPisCofins == "01") && (decimal.Parse(dr["aliquota_cofins"].ToString()) == 0))
                        {
                            prod.AliquotaCofins = 7.60m;
                            prod.AliquotaPis = 1.65m;
                        }
                        else
                        {
                            prod.AliquotaPis = decimal.Parse(dr["aliquota_pis"].ToString());
                            prod.AliquotaCofins = decimal.Parse(dr["aliquota_cofins"].ToString());
                        }

                    }

                    prod.AliquotaIcms = decimal.Parse(dr["aliquota_icms"].ToString());

                    prod.AliquotaPisReal = decimal.Parse(dr["aliquota_pis_real"].ToString());

                    prod.AliquotaCofinsReal = decimal.Parse(dr["aliquota_cofins_real"].ToString());

                    prod.ReducaoIcmsPercentual = decimal.Parse(dr["reducao_icms_percentual"].ToString());
                    // Enum.TryParse leaves the enum's default when the stored number can't be
                    // parsed.
                    Enum.TryParse(dr["reducao_icms"].ToString(), out reducaoIcms);
                    prod.ReducaoIcms = reducaoIcms;

                    Enum.TryParse(dr["irpj"].ToString(), out irpj);
                    prod.Irpj = irpj;

                    // Only the text 1 turns UsaBalanca on; any other value, including 0 from the
                    // coalesce, leaves it off.
                    prod.UsaBalanca = (dr["usa_balanca"].ToString().Equals("1")) ? true : false;

                    // A product without an ANP match gets an empty string, since the left join
                    // yields DBNull.
                    prod.CodigoAnp = dr["codigo_anp"].ToString();

                    retorno.Add(prod);
                }
            }
            catch (Exception e)
            {
                // The original exception text, stack trace included, goes into the new message; it
                // is not kept as an inner exception.
                throw new Exception(string.Format("Dificuldade no produto: {0} \n{1}", codigoProduto, e));
            }

            return retorno;
        }
    }
}
