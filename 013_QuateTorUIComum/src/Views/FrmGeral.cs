/*
 * Read-only grid form showing one row per GridErro, in the order given, under four fixed columns;
 * when a company is passed its corporate name follows the title, so the title "Produtos" becomes
 * "Produtos - " plus that name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.Comum.Views
{
    /// <summary>
    /// Lists the errors it is given (table, code, description and what is wrong), for a company.
    /// </summary>
    public class FrmGeral : Form
    {
        public readonly DataGridView dgvErros = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public FrmGeral(IEnumerable<GridErro> erros, Empresa empresa, string titulo)
        {
            Text = empresa == null ? titulo : string.Format("{0} - {1}", titulo, empresa.RazaoSocial);
            StartPosition = FormStartPosition.CenterScreen;
            Width = 900;
            Height = 500;
            dgvErros.Columns.Add("col_tabela", "Tabela");
            dgvErros.Columns.Add("col_codigo", "Código");
            dgvErros.Columns.Add("col_descricao", "Descrição");
            dgvErros.Columns.Add("col_erros", "Erros");
            // The sequence is enumerated once here; with AllowUserToAddRows off the grid shows
            // only these rows.
            foreach (var erro in erros)
                dgvErros.Rows.Add(erro.Tabela, erro.Codigo, erro.Descricao, erro.Erros);
            Controls.Add(dgvErros);
        }
    }
}
