/*
 * A Windows Forms dialog whose three action buttons each ask for confirmation through
 * MensagemTelaWindowsForms before running the method behind them; called directly, those public
 * methods skip the question. The PDVs passed in are copied once into a list that feeds both the
 * list box and the product resend. The product resend deletes the pending product remittances and
 * queues a delete-all row per PDV followed by the exported product rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Entities.Financeiro.Arquivos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro.Exportacao;
using QuateTor.Domain.ValueObjects.Arqiuvos.Produtos;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.IntegradorFinanceiro
{
    /// <summary>
    /// Options of the Integrador, behind FrmSenhaZenroren: sending every valid ERP product to the
    /// linked PDVs again (they drop theirs first), dropping the remittances not yet imported, and
    /// unlinking a PDV from its computer.
    /// </summary>
    public class FrmOpcoes : Form
    {
        private readonly IProdutoFinanceiroService _produtoFinanceiroService;
        private readonly IExportacaoPdvRemessaService _exportacaoPdvRemessaService;
        private readonly IPdvFinanceiroService _pdvFinanceiroService;
        private readonly List<PdvFinanceiro> _pdvsFinanceiro;
        public readonly ListBox lstPdvs = new ListBox { Dock = DockStyle.Fill };

        public FrmOpcoes(IProdutoFinanceiroService produtoFinanceiroService, IExportacaoPdvRemessaService exportacaoPdvRemessaService,
            IEnumerable<PdvFinanceiro> pdvsFinanceiro, IPdvFinanceiroService pdvFinanceiroService)
        {
            _produtoFinanceiroService = produtoFinanceiroService;
            _exportacaoPdvRemessaService = exportacaoPdvRemessaService;
            _pdvFinanceiroService = pdvFinanceiroService;
            // Copied so the constructor enumerates the caller's sequence only once; this list is
            // not changed when a PDV is unlinked.
            _pdvsFinanceiro = pdvsFinanceiro.ToList();
            Text = "Opções";
            StartPosition = FormStartPosition.CenterScreen;
            Width = 420;
            Height = 320;
            lstPdvs.Items.AddRange(_pdvsFinanceiro.ToArray<object>());
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 190, FlowDirection = FlowDirection.TopDown };
            // Wrapped in a lambda because ReenviarProdutos returns a count, which an Action cannot
            // take.
            botoes.Controls.Add(Botao("Reenviar todos os produtos", "Os PDVs excluirão seus produtos e receberão todos os do Financeiro. Confirma?", () => ReenviarProdutos()));
            botoes.Controls.Add(Botao("Limpar remessas pendentes", "Excluir todas as remessas ainda não importadas pelos PDVs?", LimparRemessas));
            // SelectedItem is read when the button is clicked, not when it is built, and is null
            // when nothing is selected.
            botoes.Controls.Add(Botao("Desvincular PDV", "Desvincular o PDV selecionado?", () => Desvincular(lstPdvs.SelectedItem as PdvFinanceiro)));
            var btnFechar = new Button { Text = "Fechar", Width = 175, Height = 30 };
            btnFechar.Click += (s, e) => Close();
            botoes.Controls.Add(btnFechar);
            Controls.Add(lstPdvs);
            Controls.Add(botoes);
        }

        private static Button Botao(string texto, string confirmacao, System.Action acao)
        {
            var botao = new Button { Text = texto, Width = 175, Height = 30 };
            botao.Click += (s, e) =>
            {
                if (MensagemTelaWindowsForms.Confirmacao(confirmacao))
                    acao();
            };
            return botao;
        }

        /// <summary>
        /// Replaces the pending product remittances with a delete-all and one insert per valid
        /// product for each linked PDV; returns how many products were sent.
        /// </summary>
        public int ReenviarProdutos()
        {
            // Runs before ObterTodos, so whatever the procedure changes in the stored products is
            // already in the list read below.
            _produtoFinanceiroService.ExecutarProcedureCorrigeProdutoEmbalagens();
            var exportacao = new ExportacaoProduto(_produtoFinanceiroService, FrmServico.empresaSelecionada);
            // Only products passing IsValid are sent and counted; ToList fixes the set so the
            // export and the returned count agree.
            var produtos = _produtoFinanceiroService.ObterTodos().Where(x => x.IsValid()).ToList();
            // Not materialised: one Insert entry per valid product, all for the selected company,
            // built when the exporter enumerates it.
            var controles = produtos.Select(x => new ControleIntegracaoPdv { Tabela = EnumTabela.Produto, Operacao = EnumOperacaoSql.Insert, Codigo = x.Codigo, EmpresaId = FrmServico.empresaSelecionada.EmpresaId });
            // Pending product remittances go first, so the batch below replaces what the PDVs had
            // not yet imported instead of adding to it.
            _exportacaoPdvRemessaService.ExcluirTodosProdutos();
            // Order matters: one DeleteAll row per PDV, keyed by PdvFinanceiroId with empty text,
            // precedes the exported product rows, so a PDV clears its products before inserting.
            // With 2 PDVs the list starts with 2 DeleteAll rows.
            _exportacaoPdvRemessaService.IncluirMuitos(_pdvsFinanceiro.Select(x => new ExportacaoPdvRemessa { NomeArquivo = "INTEGRADOR_FINANCEIRO", NumeroPdv = x.PdvFinanceiroId, Tabela = EnumTabela.Produto, Operacao = EnumOperacaoSql.DeleteAll, Texto = "" })
                .Concat(exportacao.ObterProdutosParaExportacao(produtos, controles, _pdvsFinanceiro, FrmServico.tercerizado)).ToList());
            // The count of valid products, not of rows written; 50 products sent to 2 PDVs still
            // returns 50.
            return produtos.Count;
        }

        /// <summary>
        /// Clears eight kinds of pending remittance: products, customers, price tables and their
        /// items, scales, bank accounts, customer cards and operators; PDV links are untouched.
        /// </summary>
        public void LimparRemessas()
        {
            _exportacaoPdvRemessaService.ExcluirTodosProdutos();
            _exportacaoPdvRemessaService.ExcluirTodosClientes();
            _exportacaoPdvRemessaService.ExcluirTodasTabelasPrecos();
            _exportacaoPdvRemessaService.ExcluirTodasTabelasPrecosItem();
            _exportacaoPdvRemessaService.ExcluirTodasBalancas();
            _exportacaoPdvRemessaService.ExcluirTodasBancoContas();
            _exportacaoPdvRemessaService.ExcluirTodosCartoesClientes();
            _exportacaoPdvRemessaService.ExcluirTodosOperadores();
        }

        public void Desvincular(PdvFinanceiro pdv)
        {
            // Null when no PDV is selected, in which case nothing is unlinked.
            if (pdv == null)
                return;
            _pdvFinanceiroService.DesvincularPdv(pdv.PdvFinanceiroId);
            // Removed only from the list box; _pdvsFinanceiro still holds the PDV, so a later
            // resend in this dialog includes it.
            lstPdvs.Items.Remove(pdv);
        }
    }
}
