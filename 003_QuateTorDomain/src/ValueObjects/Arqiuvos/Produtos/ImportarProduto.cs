/*
 * Applies a batch of product remittance records through the product service. It can first wipe all
 * products, then runs inserts, updates and deletes, each selected by operation. Insert and update
 * lines are parsed from the fixed-width layout written by ExportacaoProduto and checked by
 * ValidaProdutos. Only valid products are saved, and invalid ones collect in ProdutosInvalidos for
 * the caller. Deletes need only the trimmed code. A malformed line ends the import with an
 * exception.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.ValueObjects.Geral;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Produtos
{
    public class ImportarProduto
    {
        /// <summary>
        /// This is null until some step produces invalid products, and it stays null when every
        /// product passes. Entries accumulate across the insert and update steps, and across calls
        /// on the same instance, since nothing resets the list.
        /// </summary>
        public List<Produto> ProdutosInvalidos { get; private set; }
        private readonly IProdutoService _produtoService;

        public ImportarProduto(IProdutoService produtoService)
        {
            _produtoService = produtoService;
        }

        public void Importar(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas, Empresa empresa)
        {
            // The wipe runs first, so products inserted by this same batch survive it. Only a
            // DeleteAll record for the Produto table triggers the wipe. The later steps filter by
            // operation alone.
            ExcluirTodosProduto(ExportacaoPdvRemessas);

            IncluirProduto(ExportacaoPdvRemessas, empresa);
            AlterarProduto(ExportacaoPdvRemessas, empresa);
            ExcluirProduto(ExportacaoPdvRemessas, empresa);
        }

        private void IncluirProduto(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas, Empresa empresa)
        {
            var produtos = ObterProdutos(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Insert));

            var validacao = new ValidaProdutos(produtos, empresa);

            // The service is called only when at least one product passed, so an empty or fully
            // invalid set makes no call.
            if (validacao.ProdutosValidos.Count() > 0)
            {
                _produtoService.IncluirMuitos(validacao.ProdutosValidos);
            }

            PreencheProdutosInvalidos(validacao.ProdutosInvalidos);
        }

        private void AlterarProduto(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas, Empresa empresa)
        {
            var produtos = ObterProdutos(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Update));

            var validacao = new ValidaProdutos(produtos, empresa);

            if (validacao.ProdutosValidos.Count() > 0)
            {
                _produtoService.AlterarMuitos(validacao.ProdutosValidos);
            }

            PreencheProdutosInvalidos(validacao.ProdutosInvalidos);
        }

        private void ExcluirProduto(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas, Empresa empresa)
        {
            // Delete records are not parsed or validated; each becomes a product holding only its
            // code.
            var produtos = ObterProdutosParaExclusao(ExportacaoPdvRemessas.Where(x => x.Operacao == EnumOperacaoSql.Delete));

            if (produtos.Count() > 0)
            {
                _produtoService.ExcluirMuitos(produtos);
            }
        }

        private void ExcluirTodosProduto(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            if (ExportacaoPdvRemessas.FirstOrDefault(x => x.Operacao == EnumOperacaoSql.DeleteAll && x.Tabela == EnumTabela.Produto) != null)
            {
                _produtoService.ExcluirTodos();
            }
        }

        private void PreencheProdutosInvalidos(IEnumerable<Produto> Produtos)
        {
            // An empty set leaves ProdutosInvalidos as it was, which may be null.
            if (Produtos.Count() == 0)
            {
                return;
            }

            // The first non-empty set replaces the property with a new list, and later sets are
            // appended to that list.
            if (ProdutosInvalidos == null || ProdutosInvalidos.Count() == 0)
            {
                ProdutosInvalidos = Produtos.ToList();
            }
            else
            {
                foreach (var p in Produtos)
                {
                    ProdutosInvalidos.Add(p);
                }
            }
        }

        private IEnumerable<Produto> ObterProdutos(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var produtos = new List<Produto>();

            // id is never changed, so every parsed product gets ProdutoId 0.
            var id = 0L;
            // texto holds the code of the line being parsed for the error message. A failure
            // before the code is read reports the previous line's code, or an empty string on the
            // first line.
            var texto = "";
            foreach (var exportacao in ExportacaoPdvRemessas)
            {
                try
                {
                    var produto = new Produto();
                    produto.ProdutoId = id;
                    // Offsets match ExportacaoProduto, and the first 16 characters are skipped.
                    // Substring throws if a line is shorter than 442 characters.
                    produto.ProdutoGrupoId = int.Parse(exportacao.Texto.Substring(16, 5));
                    produto.Codigo = exportacao.Texto.Substring(21, 60).Trim();
                    texto = produto.Codigo;
                    produto.ReferenciaProduto = Texto.TrocaCaracteresEspeciais(exportacao.Texto.Substring(81, 30).Trim());
                    produto.CodigoBarras = exportacao.Texto.Substring(111, 15).Trim();
                    produto.Descricao = Texto.TrocaCaracteresEspeciais(exportacao.Texto.Substring(126, 120).Trim());
                    produto.UnidadeMedida = exportacao.Texto.Substring(246, 6).Trim();
                    // decimal.Parse reads with the current culture, as the exporter's ToString
                    // wrote, so both ends need matching culture settings.
                    produto.ValorVenda = decimal.Parse(exportacao.Texto.Substring(252, 15).Trim());
                    produto.DefinirNcm(new Ibpt { Codigo = exportacao.Texto.Substring(267, 8).Trim(), Excecao = exportacao.Texto.Substring(275, 3).Trim() });
                    produto.CstIcms = exportacao.Texto.Substring(278, 2).Trim();
                    produto.DefinirCsosn(new Csosn { CsosnId = exportacao.Texto.Substring(280, 3).Trim() });
                    produto.AliquotaPis = decimal.Parse(exportacao.Texto.Substring(283, 10).Trim());
                    produto.AliquotaCofins = decimal.Parse(exportacao.Texto.Substring(293, 10).Trim());
                    produto.AliquotaIcms = decimal.Parse(exportacao.Texto.Substring(303, 10).Trim());
                    produto.EstoqueAtual = decimal.Parse(exportacao.Texto.Substring(313, 10).Trim());

                    EnumProdutoIrpj irpj;
                    // The TryParse result is ignored. An unreadable character leaves irpj at the
                    // enum's default value instead of failing the line.
                    Enum.TryParse(exportacao.Texto.Substring(323, 1).Trim(), out irpj);
                    produto.Irpj = irpj;
                    
                    // Only "1" sets the scale flag; any other character, a blank included, gives
                    // false.
                    produto.UsaBalanca = exportacao.Texto.Substring(324, 1).Trim().Equals("1") ? true : false;
                    produto.DefinirOrigem(new ProdutoOrigem { ProdutoOrigemId = exportacao.Texto.Substring(325, 1).Trim() });
                    produto.AliquotaPisReal = decimal.Parse(exportacao.Texto.Substring(326, 10).Trim());
                    produto.AliquotaCofinsReal = decimal.Parse(exportacao.Texto.Substring(336, 10).Trim());

                    EnumReducaoIcms reducaoIcms;
                    Enum.TryParse(exportacao.Texto.Substring(346, 1).Trim(), out reducaoIcms);
                    produto.ReducaoIcms = reducaoIcms;

                    produto.ReducaoIcmsPercentual = decimal.Parse(exportacao.Texto.Substring(347, 10).Trim());
                    produto.CstPisCofins = exportacao.Texto.Substring(357, 10).Trim();
                    produto.CodigoAnp = exportacao.Texto.Substring(367, 60).Trim();

                    EnumOrigemCadastroProduto origemCadastroProduto;
                    Enum.TryParse(exportacao.Texto.Substring(427, 1).Trim(), out origemCadastroProduto);
                    produto.OrigemCadastroProduto = origemCadastroProduto;

                    produto.DefinirCest(new Entities.Produtos.Cest { Codigo = exportacao.Texto.Substring(428, 10).Trim() });
                    // The packaging id is the last field, at 438 to 441.
                    produto.EmbalagemId = int.Parse(exportacao.Texto.Substring(438, 4).Trim());

                    produtos.Add(produto);
                }
                catch (Exception ex)
                {
                    // Any parse error is rethrown as a plain Exception carrying the code and the
                    // original message. Products parsed so far in this step are dropped and the
                    // later steps do not run, but a full wipe done earlier in Importar has already
                    // happened.
                    throw new Exception(texto + "\n" + ex.Message);
                }
            }

            return produtos;
        }

        private IEnumerable<Produto> ObterProdutosParaExclusao(IEnumerable<ExportacaoPdvRemessa> ExportacaoPdvRemessas)
        {
            var produtos = new List<Produto>();
            foreach(var exportacao in ExportacaoPdvRemessas)
            {
                var produto = new Produto();
                // A delete record's text is the entry code written by the exporter, so trimming it
                // gives the product code.
                produto.Codigo = exportacao.Texto.Trim();

                produtos.Add(produto);
            }

            return produtos;
        }
    }
}
