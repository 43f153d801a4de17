/*
 * Opens the cash drawer for the operator given at construction. Enter runs Incluir, which reads
 * the typed amount and passes a new FluxoCaixa to Registrar. When the record comes back valid,
 * Incluir prints it through Imprimir if a printer is configured. Registrar and Imprimir are
 * virtual, so FrmFluxoCaixaSuprimento reuses the same screen and flow to record and print a supply
 * instead. The PDV, printer and company come from shared static members of FrmFrenteCaixaGenerico,
 * and the service comes from the composition root.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Abertura;

namespace QuateTor.UI.PDV.FluxosCaixa
{
    /// <summary>
    /// Cash opening: the amount in the drawer, [Enter] opens the cash through IFluxoCaixaService and
    /// prints the opening when a printer is set, [Esc] leaves it closed. Incluir alone is the
    /// automatic opening (field 17), with no amount.
    /// </summary>
    public class FrmFluxoCaixaAbertura : Form
    {
        /// <summary>
        /// Protected so that subclasses such as the supply screen can call other operations of the
        /// same service from their Registrar override.
        /// </summary>
        protected readonly IFluxoCaixaService _fluxoCaixaService = CompositionRoot.Resolve<IFluxoCaixaService>();
        private readonly Operador _operador;
        public readonly TextBox txtValor = new TextBox { Left = 20, Top = 80, Width = 200, TextAlign = HorizontalAlignment.Right };
        public readonly Label lblDescricao1 = new Label { Left = 20, Top = 15, Width = 440 };
        public readonly Label lblDescricao2 = new Label { Left = 20, Top = 40, Width = 440 };

        public FrmFluxoCaixaAbertura(Operador operador)
        {
            _operador = operador;
            Text = "Abertura de Caixa";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 480;
            Height = 170;
            // KeyPreview lets the form see Enter and Escape before the amount text box takes them.
            KeyPreview = true;
            Controls.AddRange(new Control[] { lblDescricao1, lblDescricao2, txtValor });
            EscreveDescricao("Abertura do caixa", "Informe o valor p/ abertura [Enter] Confirma [ESC] Sair");
            KeyDown += (s, e) =>
            {
                // A failed Incluir leaves the form open with the error shown, so the operator can
                // correct the amount. Escape always closes without recording anything.
                if (e.KeyCode == Keys.Enter && Incluir())
                    Close();
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }

        public void EscreveDescricao(string descricao1, string descricao2)
        {
            lblDescricao1.Text = descricao1;
            lblDescricao2.Text = descricao2;
        }

        public bool Incluir()
        {
            decimal valor;
            // The parse result is ignored, so empty or unreadable text leaves valor at 0 and the
            // opening is attempted with zero.
            decimal.TryParse(txtValor.Text, out valor);
            var abertura = Registrar(new FluxoCaixa
            {
                DataHora = DateTime.Now,
                Operador = _operador,
                Pdv = FrmFrenteCaixaGenerico.pdv,
                Valor = valor,
                ValorConferido = valor,
                Observacao = ""
            });
            // Only the first validation error is shown, on the first label, and the second line
            // keeps its key instructions.
            if (!abertura.ValidationResult.IsValid)
            {
                EscreveDescricao(abertura.ValidationResult.Erros.First().Message, lblDescricao2.Text);
                return false;
            }
            if (FrmFrenteCaixaGenerico.impressoraConfigurada != null)
                Imprimir(abertura);
            return true;
        }

        protected virtual FluxoCaixa Registrar(FluxoCaixa fluxoCaixa)
        {
            return _fluxoCaixaService.AbirCaixa(fluxoCaixa);
        }

        protected virtual void Imprimir(FluxoCaixa fluxoCaixa)
        {
            ModeloAbertura01.Imprimir(FrmFrenteCaixaGenerico.impressoraConfigurada, fluxoCaixa, FrmFrenteCaixaGenerico.EmpresaLogada.RazaoSocial);
        }
    }
}
