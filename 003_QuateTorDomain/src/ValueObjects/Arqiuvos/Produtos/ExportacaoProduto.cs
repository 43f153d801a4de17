/*
 * Builds product remittance records, one per PDV for each Produto-table change entry. Each
 * non-delete entry is matched to its product by code and written as a fixed-width line that
 * ImportarProduto.ObterProdutos reads back at the same offsets. Delete entries send only the code.
 * The terceiros flag only chooses the file name, TERCEIROS or INTEGRADOR_FINANCEIRO. The
 * constructor assigns the company to the injected service as soon as it is built.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.ValueObjects.Geral;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Arqiuvos.Produtos
{
    public class ExportacaoProduto
    {
        private readonly IProdutoFinanceiroService _produtoFinanceiroService;

        public ExportacaoProduto(
            IProdutoFinanceiroService produtoFinanceiroService,
            Empresa empresa)
        {
            _produtoFinanceiroService = produtoFinanceiroService;
            _produtoFinanceiroService.DefinirEmpresa(empresa);
        }

        public IEnumerable<ExportacaoPdvRemessa> ObterProdutosParaExportacao(
            IEnumerable<Produto> produtos,
            IEnumerable<ControleIntegracaoPdv> controles,
            IEnumerable<PdvFinanceiro> pdvsFinanceiro,
            bool terceiros)
        {
            var produto = new Produto();
            var controlesProdutos = controles.Where(x => x.Tabela == Domain.Enums.EnumTabela.Produto);
            var exportacoes = new List<ExportacaoPdvRemessa>();

            var texto = "";

            foreach(var controle in controlesProdutos)
            {
                // The product code is compared as a string with the entry's code.
                produto = produtos.FirstOrDefault(x => x.Codigo == controle.Codigo.ToString());

                foreach (var pdv in pdvsFinanceiro)
                {
                    // Layout by starting offset (width): 16 blanks, group 16 (5), code 21 (60),
                    // reference 81 (30), bar code 111 (15), description 126 (120), unit 246 (6),
                    // sale value 252 (15), NCM 267 (8), NCM exception 275 (3), CST ICMS 278 (2),
                    // CSOSN 280 (3), then PIS, COFINS and ICMS rates and stock at 283, 293, 303
                    // and 313 (10 each).
                    if(controle.Operacao != Domain.Enums.EnumOperacaoSql.Delete)
                    {
                        // The layout continues with IRPJ 323, scale flag 324 and origin 325 (1
                        // each), real PIS 326 and real COFINS 336 (10 each), ICMS reduction 346
                        // (1) and its percentage 347 (10), CST PIS/COFINS 357 (10), ANP code 367
                        // (60), registration origin 427 (1), CEST 428 (10) and packaging 438 (4),
                        // ending at 442. The one-character fields have no padding, so each must
                        // render as exactly one character. Otherwise every later offset moves.
                        // Numbers are written in the current culture's format.
                        texto = " ".PadRight(16) +
                            produto.ProdutoGrupoId.ToString().PadRight(5) +
                            produto.Codigo.PadRight(60) +
                            produto.ReferenciaProduto.PadRight(30) +
                            produto.CodigoBarras.PadRight(15) +
                            Texto.TrocaCaracteresEspeciaisCompleto(produto.Descricao).PadRight(120) +
                            Texto.TrocaCaracteresEspeciaisCompleto(produto.UnidadeMedida).PadRight(6) +
                            produto.ValorVenda.ToString().PadRight(15) +
                            produto.Ncm.Codigo.PadRight(8) +
                            produto.Ncm.Excecao.PadRight(3) +
                            produto.CstIcms.PadRight(2) +
                            produto.Csosn.CsosnId.PadRight(3) +
                            produto.AliquotaPis.ToString().PadRight(10) +
                            produto.AliquotaCofins.ToString().PadRight(10) +
                            produto.AliquotaIcms.ToString().PadRight(10) +
                            produto.EstoqueAtual.ToString().PadRight(10) +
                            produto.Irpj.GetHashCode().ToString() +
                            (produto.UsaBalanca ? "1" : "0") +
                            produto.Origem.ProdutoOrigemId +
                            produto.AliquotaPisReal.ToString().PadRight(10) +
                            produto.AliquotaCofinsReal.ToString().PadRight(10) +
                            produto.ReducaoIcms.GetHashCode().ToString() +
                            produto.ReducaoIcmsPercentual.ToString().PadRight(10) +
                            produto.CstPisCofins.PadRight(10) +
                            produto.CodigoAnp.PadRight(60) +
                            produto.OrigemCadastroProduto.GetHashCode() +
                            produto.Cest.Codigo.PadRight(10) +
                            produto.EmbalagemId.ToString().PadRight(4);
                    }


                    // A delete record carries only the entry's code, which
                    // ImportarProduto.ObterProdutosParaExclusao trims back into a product code.
                    var exportacao = new ExportacaoPdvRemessa()
                    {
                        NomeArquivo = terceiros ? "TERCEIROS" : "INTEGRADOR_FINANCEIRO",
                        NumeroPdv = pdv.PdvFinanceiroId,
                        Operacao = controle.Operacao,
                        Tabela = controle.Tabela,
                        Texto = controle.Operacao == Domain.Enums.EnumOperacaoSql.Delete ? controle.Codigo.ToString() : texto
                    };

                    exportacoes.Add(exportacao);
                }
            }

            return exportacoes;
        }
    }
}
