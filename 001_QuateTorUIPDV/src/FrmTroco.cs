/*
 * Shows the change amount in large bold text inside a fixed dialog. KeyPreview lets the form's
 * KeyDown close it whatever has focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace QuateTor.UI.PDV
{
    /// <summary>The change to give back after a sale; any key closes it.</summary>
    public class FrmTroco : Form
    {
        public FrmTroco(decimal troco)
        {
            Text = "Troco";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 360;
            Height = 160;
            KeyPreview = true;
            // The C format writes the amount in the current culture's currency format.
            Controls.Add(new Label { Text = string.Format("Troco: {0:C}", troco), Font = new Font(Font.FontFamily, 20, FontStyle.Bold), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            KeyDown += (s, e) => Close();
        }
    }
}
