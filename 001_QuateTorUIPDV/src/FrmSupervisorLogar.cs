/*
 * Checks a supervisor's login and password through IOperadorService.LogarSupervisor and keeps the
 * operator found. Enter in the password box calls Logar and closes the form whether or not the
 * login succeeded. Callers read ObterOperadorLogado and take an empty name as a refusal.
 */
using System.Windows.Forms;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// A supervisor's or manager's login that releases an operator's cancellation;
    /// ObterOperadorLogado has an empty name when it was refused.
    /// </summary>
    public class FrmSupervisorLogar : Form
    {
        private readonly IOperadorService _operadorService = CompositionRoot.Resolve<IOperadorService>();
        public readonly TextBox txtLogin = new TextBox { Left = 100, Top = 15, Width = 200 };
        public readonly TextBox txtSenha = new TextBox { Left = 100, Top = 45, Width = 200, UseSystemPasswordChar = true };
        /// <summary>
        /// Starts as an operator with an empty name, so ObterOperadorLogado reports a refusal when
        /// the form is closed with Escape or before any login.
        /// </summary>
        private Operador _operador = new Operador { Nome = "" };

        public FrmSupervisorLogar()
        {
            Text = "Liberação do Supervisor";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 340;
            Height = 150;
            KeyPreview = true;
            Controls.Add(new Label { Text = "Login", Left = 15, Top = 18, Width = 80 });
            Controls.Add(new Label { Text = "Senha", Left = 15, Top = 48, Width = 80 });
            Controls.AddRange(new Control[] { txtLogin, txtSenha });
            KeyDown += (s, e) =>
            {
                // Enter in any other box, such as the login box, moves focus to the next control
                // instead of logging in.
                if (e.KeyCode == Keys.Enter && txtSenha.Focused)
                {
                    Logar(txtLogin.Text, txtSenha.Text);
                    Close();
                }
                else if (e.KeyCode == Keys.Enter)
                    SelectNextControl(ActiveControl, true, true, true, true);
                else if (e.KeyCode == Keys.Escape)
                    Close();
            };
        }

        public bool Logar(string login, string senha)
        {
            // A null from the service becomes an operator with an empty name, so the result
            // depends on the name alone. A found operator with an empty name also counts as
            // refused.
            _operador = _operadorService.LogarSupervisor(login, senha) ?? new Operador { Nome = "" };
            return !string.IsNullOrEmpty(_operador.Nome);
        }

        public Operador ObterOperadorLogado()
        {
            return _operador;
        }
    }
}
