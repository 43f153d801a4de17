/*
 * The maximized MDI main window, with a single Relatórios menu whose Resumo de vendas entry asks
 * Telas.OpenForm to open FrmResumoVendas with this window as parent.
 */
using System.Windows.Forms;
using QuateTor.UI.ConcentradorSAT.Relatorios;

namespace QuateTor.UI.ConcentradorSAT
{
    /// <summary>The Concentrador SAT's main window: its screens open inside it through Telas.OpenForm.</summary>
    public class FrmPrincipal : Form
    {
        public FrmPrincipal()
        {
            Text = "Concentrador SAT";
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            var menu = new MenuStrip();
            var relatorios = new ToolStripMenuItem("Relatórios");
            relatorios.DropDownItems.Add("Resumo de vendas", null, (s, e) => Telas.OpenForm(typeof(FrmResumoVendas), this));
            menu.Items.Add(relatorios);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }
    }
}
