/*
 * Base for the PDV choice screens. Subclasses fill the grid through Listar and receive the chosen
 * record in Selecionar, which runs only on Enter over a row holding a T. Escape closes without
 * calling Selecionar, so each subclass keeps whatever default it set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// Plain choice screen of the PDV: a grid of the records offered, [Enter] takes the current
    /// row, [Esc] leaves without a choice.
    /// </summary>
    public abstract class FrmSelecao<T> : Form where T : class
    {
        public readonly DataGridView dgvRegistros = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        protected readonly Label lblDescricao = new Label { Dock = DockStyle.Bottom, Height = 28, Text = "[Enter] Confirma [ESC] Sair" };

        protected FrmSelecao(string titulo)
        {
            Text = titulo;
            StartPosition = FormStartPosition.CenterScreen;
            Width = 800;
            Height = 450;
            KeyPreview = true;
            Controls.Add(dgvRegistros);
            Controls.Add(lblDescricao);
            KeyDown += (s, e) =>
            {
                // CurrentRow is null on an empty grid, and the pattern check skips rows whose
                // bound item is not a T, so Enter then does nothing.
                if (e.KeyCode == Keys.Enter && dgvRegistros.CurrentRow?.DataBoundItem is T registro)
                {
                    // Handled keeps the grid from also acting on this Enter.
                    e.Handled = true;
                    Selecionar(registro);
                    Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            };
        }

        public void Listar(IEnumerable<T> registros)
        {
            // ToList runs the query once and gives the grid a list it can bind to.
            dgvRegistros.DataSource = registros.ToList();
        }

        protected abstract void Selecionar(T registro);
    }
}
