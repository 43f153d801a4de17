using System;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Views;
using QuateTor.UI.PDV.FluxosCaixa;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// The supervisor's menu (F9, or F5 with no sale): cash opening, withdrawal, closing,
    /// cancelling a transmitted sale, the day's sales and the CF-e sync to the ERP. A plain
    /// operator needs a supervisor's login first.
    /// </summary>
    public class FrmSupervisorMenu : Form
    {
        private readonly Operador _operador;

        public FrmSupervisorMenu(Operador operador)
        {
            _operador = operador;
            Text = "Menu do Supervisor";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 320;
            Height = 330;
            KeyPreview = true;
            var botoes = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(15) };
            botoes.Controls.Add(Botao("[1] Abertura de caixa", () => new FrmFluxoCaixaAbertura(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[2] Sangria", () => new FrmFluxoCaixaSangria(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[3] Fechamento de caixa", () => new FrmFluxoCaixaFechamento(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[4] Cancelar venda transmitida", () => new FrmCancelarVenda(_operador).ShowDialog()));
            botoes.Controls.Add(Botao("[5] Vendas do dia", () => new FrmVendasNaoFinalizadas(CompositionRoot.Resolve<IVendaService>()).ShowDialog()));
            botoes.Controls.Add(Botao("[6] Sincronismo com o financeiro", () => new FrmCfeSincronismoFinanceiro().ShowDialog()));
            Controls.Add(botoes);
            KeyDown += (s, e) =>
            {
                if (e.KeyCode >= Keys.D1 && e.KeyCode <= Keys.D6)
                    ((Button)botoes.Controls[e.KeyCode - Keys.D1]).PerformClick();
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
            Load += (s, e) =>
            {
                if (!Liberado())
                    Close();
            };
        }

        private static Button Botao(string texto, Action acao)
        {
            var botao = new Button { Text = texto, Width = 270, Height = 34, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            botao.Click += (s, e) => acao();
            return botao;
        }

        public bool Liberado()
        {
            if (_operador.TipoOperador != EnumTipoOperador.Operador)
                return true;
            var supervisor = new FrmSupervisorLogar();
            supervisor.ShowDialog();
            return !string.IsNullOrEmpty(supervisor.ObterOperadorLogado().Nome);
        }
    }
}
