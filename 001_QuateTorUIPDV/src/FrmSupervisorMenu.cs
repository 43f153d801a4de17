/*
 * Builds the supervisor dialog from a top-down stack of buttons. Each button's text begins with a
 * bracketed key, and that key is what the KeyDown handler matches. Most entries open a modal
 * screen, and focus returns to the menu when that screen closes. The access check in Liberado runs
 * on Load. UltimaVenda is shared by the last-sale and NFC-e entries. StatusSat reads static SAT
 * objects kept on FrmFrenteCaixaGenerico.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais;
using QuateTor.UI.Comum.Classes;
using QuateTor.UI.Comum.Views;
using QuateTor.UI.PDV.FluxosCaixa;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais.Saidas;
using Unity;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// The supervisor's menu (F9, or F5 with no sale): cash opening, withdrawal, supply, closing,
    /// cancelling a transmitted sale, the day's sales and the last one, the SAT status, the last
    /// NFC-e's errors, the CF-e sync to the ERP and the settings. A plain operator needs a
    /// supervisor's login first.
    /// </summary>
    public class FrmSupervisorMenu : Form
    {
        /// <summary>
        /// The operator who opened the menu. It is passed to the cash-flow and cancellation
        /// screens, and its type decides in Liberado whether a supervisor must log in.
        /// </summary>
        private readonly Operador _operador;

        public FrmSupervisorMenu(Operador operador)
        {
            _operador = operador;
            Text = "Menu do Supervisor";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 320;
            Height = 520;
            // With KeyPreview set, the form's KeyDown sees each key before the focused button
            // does, so shortcut keys work whatever has focus.
            KeyPreview = true;
            // Every control added to this panel must be a Button, because the KeyDown handler
            // casts all of them with Cast<Button>.
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(15) };
            botoes.Controls.Add(Botao("[1] Abertura de caixa", () => new FrmFluxoCaixaAbertura(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[2] Sangria", () => new FrmFluxoCaixaSangria(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[3] Suprimento", () => new FrmFluxoCaixaSuprimento(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[4] Fechamento de caixa", () => new FrmFluxoCaixaFechamento(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[5] Cancelar venda transmitida", () => new FrmCancelarVenda(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[6] Vendas do dia", () => new FrmVendasNaoFinalizadas(CompositionRoot.Resolve<IVendaService>()).ShowDialog()));
            botoes.Controls.Add(Botao("[7] Visualizar a última venda", VisualizarUltimaVenda));
            botoes.Controls.Add(Botao("[8] Status do SAT", StatusSat));
            botoes.Controls.Add(Botao("[9] Erros da última NFC-e", ErrosUltimaNfce));
            botoes.Controls.Add(Botao("[0] Sincronismo com o financeiro", () => new FrmCfeSincronismoFinanceiro().ShowDialog()));
            botoes.Controls.Add(Botao("[C] Configurações do PDV", () => new FrmConfiguracaoFrenteCaixa().ShowDialog()));
            Controls.Add(botoes);
            KeyDown += (s, e) =>
            {
                // The key code is cast to a char and wrapped in brackets. For example, the top-row
                // 5 key has KeyValue 53, which gives "[5]" and clicks "[5] Cancelar venda
                // transmitida". The C key has KeyValue 67, which gives "[C]". Escape only closes
                // the menu when no button matched.
                var botao = botoes.Controls.Cast<Button>().FirstOrDefault(x => x.Text.StartsWith("[" + (char)e.KeyValue + "]"));
                if (botao != null)
                    botao.PerformClick();
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
            // Closing from inside Load ends ShowDialog before any entry can be clicked, so a
            // refused login never shows a usable menu.
            Load += (s, e) =>
            {
                if (!Liberado())
                    Close();
            };
        }

        /// <summary>A menu entry; the menu takes the keys again once its screen is closed (under Mono they are lost otherwise).</summary>
        private Button Botao(string texto, Action acao)
        {
            var botao = new Button { Text = texto, Width = 270, Height = 34, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            botao.Click += (s, e) =>
            {
                // ShowDialog is modal, so acao returns only after the opened screen closes. The
                // Focus call on the next line then runs once that screen is gone.
                acao();
                Focus();
            };
            return botao;
        }

        private static Venda UltimaVenda()
        {
            var vendas = CompositionRoot.Resolve<IVendaService>();
            // Takes today's sales and orders them by VendaId, so LastOrDefault picks the one with
            // the highest id. The result is null when there are none.
            var ultima = vendas.ObterPorPeriodo(DateTime.Today, DateTime.Today).OrderBy(x => x.VendaId).LastOrDefault();
            // The message is shown here, so both callers only need to check for null and stay
            // silent when it is null.
            if (ultima == null)
                MensagemTelaWindowsForms.Informacao("Nenhuma venda hoje!");
            // The sale is read again through ObterPorId, and that record, not the list item, is
            // what the callers receive.
            return ultima == null ? null : vendas.ObterPorId(ultima.VendaId);
        }

        private void VisualizarUltimaVenda()
        {
            var venda = UltimaVenda();
            if (venda != null)
                new FrmVendasVisualizacao(venda).ShowDialog();
        }

        /// <summary>The SAT's operational status as the start consults it, locally or through the SAT web service.</summary>
        private void StatusSat()
        {
            var sat = FrmFrenteCaixaGenerico.sat;
            // A setting of 1 makes a direct call with a new session and the activation code. Any
            // other value asks satServService instead.
            var status = FrmFrenteCaixaGenerico.ConfigTipoTrasmissaoSat.CampoNumerico == 1
                ? ConsultandoStatusOperacional.Consultar(FrmFrenteCaixaGenerico.satSessaoService.ObterNovaSessao(), sat.SatConfiguracao.CodigoAtivacao, "", sat.TipoChamadaDll)
                : FrmFrenteCaixaGenerico.satServService.ConsultarStatusOperacional();
            new FrmStatusOperacionalSat(status).ShowDialog();
        }

        private void ErrosUltimaNfce()
        {
            var venda = UltimaVenda();
            var nota = venda == null ? null : StartUnity.container.Resolve<INotaFiscalSaidaNfceAppService>().ObterPorVendaIdEPdvId(venda.VendaId, venda.PdvId, true);
            // There are three outcomes. With no sale, UltimaVenda has already informed the user
            // and nothing more is shown. A note with history opens the error screen. A sale with
            // no note, or a note with an empty history, gets the message.
            if (nota != null && nota.Historico.Any())
                new FrmStatusErroNFCE(nota).ShowDialog();
            else if (venda != null)
                MensagemTelaWindowsForms.Informacao("A última venda não tem histórico de NFC-e.");
        }

        public bool Liberado()
        {
            // Any operator type other than Operador passes without a login.
            if (_operador.TipoOperador != EnumTipoOperador.Operador)
                return true;
            var supervisor = new FrmSupervisorLogar();
            supervisor.ShowDialog();
            // Access is granted when the login screen reports an operator with a non-empty Nome.
            return !string.IsNullOrEmpty(supervisor.ObterOperadorLogado().Nome);
        }
    }
}
