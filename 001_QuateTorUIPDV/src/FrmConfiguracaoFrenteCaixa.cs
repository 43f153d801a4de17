/*
 * Lists the current PDV configuration entries of the logged-in company in a read-only grid that
 * fills the form. Escape closes it, and nothing is written back.
 */
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// The PDV settings in force for the logged-in company, as the Configurador wrote them
    /// (read-only here).
    /// </summary>
    public class FrmConfiguracaoFrenteCaixa : Form
    {
        public FrmConfiguracaoFrenteCaixa()
        {
            Text = "Configurações do PDV";
            StartPosition = FormStartPosition.CenterScreen;
            Width = 600;
            Height = 450;
            KeyPreview = true;
            var dgvConfiguracoes = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            // The anonymous projection sets the grid columns: the field id as Campo, the numeric
            // value as Valor, and the string value under its own name. ToList gives the grid a
            // list it can bind to.
            dgvConfiguracoes.DataSource = CompositionRoot.Resolve<IPdvConfiguracaoService>().ObterTodosAtuaisPorEmpresaId(FrmFrenteCaixaGenerico.EmpresaLogada.EmpresaId)
                .Select(x => new { Campo = x.PdvConfiguracaoCampoId, Valor = x.CampoNumerico, x.CampoString }).ToList();
            Controls.Add(dgvConfiguracoes);
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }
    }
}
