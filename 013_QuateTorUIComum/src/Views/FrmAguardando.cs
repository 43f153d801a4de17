/*
 * Borderless window kept off the taskbar and centred on its parent; Aguardando sets the message,
 * with a default for null or empty, and repaints the label at once so the text shows while the
 * caller keeps the UI thread busy.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuateTor.UI.Comum.Views
{
    /// <summary>
    /// A small window with a message, shown while a long task runs.
    /// </summary>
    public class FrmAguardando : Form
    {
        private readonly Label lblMensagem = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public FrmAguardando()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Width = 360;
            Height = 90;
            Controls.Add(lblMensagem);
        }

        public void Aguardando(string mensagem)
        {
            lblMensagem.Text = string.IsNullOrEmpty(mensagem) ? "Aguarde..." : mensagem;
            lblMensagem.Refresh();
        }

        public void DestroirAguardando()
        {
            // Only hides; the form is not closed or disposed, so the same instance can be shown
            // again.
            Hide();
        }
    }
}
