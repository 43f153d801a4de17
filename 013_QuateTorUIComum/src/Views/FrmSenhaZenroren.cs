/*
 * Supervisor password gate: Liberar asks IOperadorService.LogarSupervisor for an operator and
 * keeps whether one came back, and the caller reads FoiLiberado after the dialog closes.
 */
using System.Windows.Forms;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.Comum.Views
{
    /// <summary>
    /// Guards the technical settings: only a supervisor's or manager's login and password release
    /// them.
    /// </summary>
    public class FrmSenhaZenroren : Form
    {
        private readonly IOperadorService _operadorService = CompositionRoot.Resolve<IOperadorService>();
        public readonly TextBox txtLogin = new TextBox();
        public readonly TextBox txtSenha = new TextBox { UseSystemPasswordChar = true };
        private readonly Button btnLiberar = new Button { Text = "Liberar" };
        /// <summary>
        /// False until a Liberar call succeeds; closing the window any other way leaves it false.
        /// </summary>
        private bool _liberado;

        public FrmSenhaZenroren()
        {
            Text = "Senha de acesso";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 340;
            Height = 170;
            Controls.Add(new Label { Text = "Supervisor", Left = 15, Top = 18, Width = 80 });
            Controls.Add(new Label { Text = "Senha", Left = 15, Top = 48, Width = 80 });
            txtLogin.SetBounds(100, 15, 200, 24);
            txtSenha.SetBounds(100, 45, 200, 24);
            btnLiberar.SetBounds(215, 85, 85, 28);
            // The form closes after one attempt whether or not it succeeded, so a wrong password
            // means opening it again, and FoiLiberado then returns false.
            btnLiberar.Click += (s, e) => { Liberar(txtLogin.Text, txtSenha.Text); Close(); };
            Controls.AddRange(new Control[] { txtLogin, txtSenha, btnLiberar });
            AcceptButton = btnLiberar;
        }

        public bool Liberar(string login, string senha)
        {
            var operador = _operadorService.LogarSupervisor(login, senha);
            // Each call overwrites the flag, so a failed attempt after a successful one locks
            // again.
            _liberado = operador != null;
            return _liberado;
        }

        public bool FoiLiberado()
        {
            return _liberado;
        }
    }
}
