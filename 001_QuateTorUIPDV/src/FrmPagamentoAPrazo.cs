/*
 * Splits the amount passed in into monthly credit instalments. Enter calls Parcelar with the
 * chosen count and first due date, and keeps the list for ObterPagametos. Escape closes with the
 * list still empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// A payment on credit (a prazo): the amount split into monthly instalments from the first due
    /// date, the last one taking the cents left over. [Esc] gives none.
    /// </summary>
    public class FrmPagamentoAPrazo : Form
    {
        private readonly decimal _valor;
        /// <summary>
        /// Allows 1 to 36 instalments. The minimum of 1 keeps Parcelar from dividing by zero.
        /// </summary>
        public readonly NumericUpDown nudParcelas = new NumericUpDown { Left = 150, Top = 15, Width = 80, Minimum = 1, Maximum = 36, Value = 1 };
        public readonly DateTimePicker dtpPrimeiroVencimento = new DateTimePicker { Left = 150, Top = 45, Width = 130, Format = DateTimePickerFormat.Short };
        private List<Pagamento> _pagamentos = new List<Pagamento>();

        public FrmPagamentoAPrazo(Empresa empresa, decimal valor)
        {
            _valor = valor;
            Text = string.Format("A prazo - {0:C}", valor);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 320;
            Height = 160;
            KeyPreview = true;
            // The default first due date is one month from today.
            dtpPrimeiroVencimento.Value = DateTime.Today.AddMonths(1);
            Controls.Add(new Label { Text = "Parcelas", Left = 15, Top = 18, Width = 130 });
            Controls.Add(new Label { Text = "1º vencimento", Left = 15, Top = 48, Width = 130 });
            Controls.Add(new Label { Text = "[Enter] Confirma [ESC] Sair", Left = 15, Top = 85, Width = 280 });
            Controls.AddRange(new Control[] { nudParcelas, dtpPrimeiroVencimento });
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Only the date part of the picker is used for the due dates.
                    _pagamentos = Parcelar((int)nudParcelas.Value, dtpPrimeiroVencimento.Value.Date);
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }

        public List<Pagamento> Parcelar(int parcelas, DateTime primeiroVencimento)
        {
            // Each instalment is the share truncated to cents, and the last one takes the
            // remainder. For example, 100.00 in 3 gives 33.33, 33.33 and 100.00 - 66.66 = 33.34,
            // so the instalments add up exactly to the amount.
            var valorParcela = Math.Truncate(_valor / parcelas * 100m) / 100m;
            // Each due date is the first one plus i months. AddMonths moves a day that a shorter
            // month lacks to that month's last day, so a 31st becomes the 30th, or the 28th or
            // 29th.
            return Enumerable.Range(0, parcelas).Select(i => new Pagamento
            {
                ValorPago = i == parcelas - 1 ? _valor - valorParcela * (parcelas - 1) : valorParcela,
                DataVencimento = primeiroVencimento.AddMonths(i)
            }).ToList();
        }

        /// <summary>
        /// Empty until Enter was pressed; Escape leaves no payments.
        /// </summary>
        public IEnumerable<Pagamento> ObterPagametos()
        {
            return _pagamentos;
        }
    }
}
