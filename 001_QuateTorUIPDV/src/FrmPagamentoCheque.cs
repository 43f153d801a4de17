/*
 * Collects the cheques for the amount passed in, one grid row per cheque, starting with one row
 * prefilled with the amount and today's date. F2 commits the current edit, reads every row through
 * LerCheques and keeps the list for ObterCheques. Escape closes without reading, so ObterCheques
 * then returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// The cheques of a cheque payment, one per row (number, bank, agency, account, value, good-for
    /// date, holder); [F2] confirms, [Esc] gives none. The caller records them only when they add up
    /// to the amount paid.
    /// </summary>
    public class FrmPagamentoCheque : Form
    {
        private readonly Empresa _empresa;
        public readonly DataGridView dgvCheques = new DataGridView { Dock = DockStyle.Fill };
        private List<Cheque> _cheques;

        public FrmPagamentoCheque(Empresa empresa, decimal valor)
        {
            _empresa = empresa;
            Text = string.Format("Cheques - {0:C}", valor);
            StartPosition = FormStartPosition.CenterScreen;
            Width = 820;
            Height = 320;
            foreach (var coluna in new[] { "Número", "Banco", "Agência", "Conta", "Valor", "Bom para", "Titular" })
                dgvCheques.Columns.Add(coluna, coluna);
            // The first row carries the whole amount. The operator can change it or add rows to
            // split the amount over several cheques.
            dgvCheques.Rows.Add("", "", "", "", valor.ToString("N2"), DateTime.Today.ToString("dd/MM/yyyy"), "");
            Controls.Add(dgvCheques);
            Controls.Add(new Label { Text = "[F2] Confirma [ESC] Sair", Dock = DockStyle.Bottom, Height = 26 });
        }

        /// <summary>[F2] and [Esc] are taken before the grid, which keeps them while a cell is being edited.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F2)
            {
                // EndEdit commits the cell still being edited; otherwise its typed value would not
                // yet be in Cells[i].Value when the rows are read.
                dgvCheques.EndEdit();
                _cheques = LerCheques();
                Close();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public List<Cheque> LerCheques()
        {
            // The grid's empty new row is skipped, so only rows the operator entered become
            // cheques.
            return dgvCheques.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x =>
            {
                // Empty or null cells read as an empty string, and every value is trimmed.
                Func<int, string> celula = i => Convert.ToString(x.Cells[i].Value)?.Trim() ?? "";
                long numero;
                decimal valor;
                DateTime bomPara;
                // An unparsable number or value cell gives 0 instead of an error; no row is
                // rejected here.
                long.TryParse(celula(0), out numero);
                decimal.TryParse(celula(4), out valor);
                // A cheque is predated only when the good-for date parses and is later than today.
                // Today, a past date or unreadable text leaves DataPredatado null.
                var predatado = DateTime.TryParse(celula(5), out bomPara) && bomPara.Date > DateTime.Today;
                return new Cheque
                {
                    EmpresaId = _empresa.EmpresaId,
                    Numero = numero,
                    Conta = new ChequeConta { BancoCodigo = celula(1), AgenciaCodigo = celula(2), ContaCodigo = celula(3) },
                    Valor = valor,
                    Data = DateTime.Today,
                    DataPredatado = predatado ? bomPara.Date : (DateTime?)null,
                    Titular = new ChequeTitular { Nome = celula(6) },
                    Ativo = true
                };
            }).ToList();
        }

        public IEnumerable<Cheque> ObterCheques()
        {
            return _cheques;
        }
    }
}
