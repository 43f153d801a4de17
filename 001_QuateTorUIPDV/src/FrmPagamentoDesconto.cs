/*
 * Takes a discount for a sale total, either as a percentage or as an amount. Leaving the
 * percentage box converts it into an amount through CalcularValor and writes that into the amount
 * box. Confirmar then reads only the amount box, so the amount is what counts and the percentage
 * only helps fill it in.
 */
using System;
using System.Windows.Forms;
using QuateTor.Domain.Enums;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// The sale's discount, typed in R$ or in % of the items' total (rounded, or truncated, as the
    /// company's calculation rule says). [Esc] leaves no discount.
    /// </summary>
    public class FrmPagamentoDesconto : Form
    {
        private readonly decimal _total;
        private readonly EnumRegraCalculo _regraCalculo;
        public readonly TextBox txtPercentual = new TextBox { Left = 140, Top = 15, Width = 120, TextAlign = HorizontalAlignment.Right };
        public readonly TextBox txtValor = new TextBox { Left = 140, Top = 45, Width = 120, TextAlign = HorizontalAlignment.Right };
        private decimal _desconto;

        public FrmPagamentoDesconto(decimal total, EnumRegraCalculo regraCalculo)
        {
            _total = total;
            _regraCalculo = regraCalculo;
            Text = string.Format("Desconto - total {0:C}", total);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 300;
            Height = 160;
            KeyPreview = true;
            Controls.Add(new Label { Text = "Desconto %", Left = 15, Top = 18, Width = 120 });
            Controls.Add(new Label { Text = "Desconto R$", Left = 15, Top = 48, Width = 120 });
            Controls.Add(new Label { Text = "[Enter] Confirma [ESC] Sair", Left = 15, Top = 85, Width = 260 });
            Controls.AddRange(new Control[] { txtPercentual, txtValor });
            // Runs whenever focus leaves the box, including the Enter that moves to the amount
            // box. Unparsable text leaves the amount box as it was.
            txtPercentual.Leave += (s, e) =>
            {
                decimal percentual;
                if (decimal.TryParse(txtPercentual.Text, out percentual))
                    txtValor.Text = CalcularValor(percentual).ToString("N2");
            };
            KeyDown += (s, e) =>
            {
                // Enter in the percentage box only moves on to the amount box; Enter anywhere else
                // confirms and closes.
                if (e.KeyCode == Keys.Enter && txtPercentual.Focused)
                    txtValor.Focus();
                else if (e.KeyCode == Keys.Enter)
                {
                    Confirmar();
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }

        public decimal CalcularValor(decimal percentual)
        {
            // Example: a total of 57.35 at 10% gives 5.735. The T rule truncates this to 5.73, and
            // any other rule rounds it, midpoints away from zero, to 5.74.
            var valor = _total * percentual / 100m;
            return _regraCalculo == EnumRegraCalculo.T ? Math.Truncate(valor * 100m) / 100m : Math.Round(valor, 2, MidpointRounding.AwayFromZero);
        }

        public void Confirmar()
        {
            decimal valor;
            // Unreadable or empty text gives a discount of 0.
            _desconto = decimal.TryParse(txtValor.Text, out valor) ? valor : 0;
        }

        /// <summary>
        /// Returns 0 when the form was closed with Escape, since Confirmar never ran.
        /// </summary>
        public decimal OberterValorDesconto()
        {
            return _desconto;
        }
    }
}
