/*
 * Login form whose Entrar button closes it only when Logar succeeds, so after ShowDialog a caller
 * reads ObterOperadorLogado and gets null if the user left. Logar tries the PDV's operators first
 * and, on failure, runs ImportarDoFinanceiro and retries once, so a PDV without the ERP's
 * operators can still log in with credentials from the ERP. Each successful login is written to
 * ArquivoXmlLoginRepository, whose last entry prefills the login box on the next opening.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;
using RalsaLia.Financeiro.Applications.Interfaces.Funcionarios;
using Unity;

namespace QuateTor.UI.Comum.Views
{
    /// <summary>
    /// Operator login: checks login and password through IOperadorService and remembers the last
    /// login in ArquivoXmlLogin.xml.
    /// </summary>
    public class FrmLogin : Form
    {
        private readonly IOperadorService _operadorService = CompositionRoot.Resolve<IOperadorService>();
        public readonly TextBox txtLogin = new TextBox();
        public readonly TextBox txtSenha = new TextBox { UseSystemPasswordChar = true };
        public readonly Label lblMensagem = new Label { ForeColor = Color.Red, AutoSize = false };
        private readonly Button btnEntrar = new Button { Text = "Entrar" };
        private readonly Button btnSair = new Button { Text = "Sair" };

        /// <summary>The operator who logged in, or null.</summary>
        public Operador operadorLogado;

        public FrmLogin()
        {
            Text = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 360;
            Height = 210;
            Controls.Add(new Label { Text = "Login", Left = 15, Top = 18, Width = 80 });
            Controls.Add(new Label { Text = "Senha", Left = 15, Top = 48, Width = 80 });
            txtLogin.SetBounds(100, 15, 220, 24);
            txtSenha.SetBounds(100, 45, 220, 24);
            lblMensagem.SetBounds(15, 78, 305, 20);
            btnEntrar.SetBounds(140, 110, 85, 28);
            btnSair.SetBounds(235, 110, 85, 28);
            // A failed attempt keeps the form open with the message shown in lblMensagem.
            btnEntrar.Click += (s, e) => { if (Logar(txtLogin.Text, txtSenha.Text)) Close(); };
            btnSair.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { txtLogin, txtSenha, lblMensagem, btnEntrar, btnSair });
            AcceptButton = btnEntrar;
            CancelButton = btnSair;

            // The file is checked before reading, so a first start leaves the login box empty.
            var ultimo = ArquivoXmlLoginRepository.ExisteArquivoArquivoXm() ? ArquivoXmlLoginRepository.ObterUltimoLogin() : null;
            if (ultimo != null)
                txtLogin.Text = ultimo.Login;
            // Focus is set on Shown, once the controls are visible: the password box when the
            // login was prefilled, otherwise the login box.
            Shown += (s, e) => (string.IsNullOrEmpty(txtLogin.Text) ? txtLogin : txtSenha).Focus();
        }

        /// <summary>Shows the program's name in the title.</summary>
        public void DefinirSistema(string sistema)
        {
            Text = string.Format("Login - {0}", sistema);
        }

        public Operador ObterOperadorLogado()
        {
            return operadorLogado;
        }

        /// <summary>
        /// Logs in; a wrong login or password leaves no operator and shows why.
        /// </summary>
        public bool Logar(string login, string senha)
        {
            operadorLogado = _operadorService.Logar(login, senha);
            // The import runs only after a failed login, and the retry only when the import
            // reported operators imported.
            if (operadorLogado == null && ImportarDoFinanceiro())
                operadorLogado = _operadorService.Logar(login, senha);
            if (operadorLogado == null)
            {
                lblMensagem.Text = "Login ou senha inválidos!";
                return false;
            }

            // Only successful logins are recorded, with the name of the logged operator's company.
            ArquivoXmlLoginRepository.Incluir(new ArquivoXmlLogin { Login = login, EmpresaRazaoSocial = operadorLogado.Empresa.RazaoSocial });
            return true;
        }

        /// <summary>
        /// Brings the ERP's companies and cashier operators into the PDV when its operators are
        /// not those of the ERP (IOperadorService.PrecisaImportarOperadoresDoFinanceiro), as on the
        /// first start; operators without a password are left out by the operator's validation.
        /// True when operators were imported; an unreachable ERP database imports nothing.
        /// </summary>
        public bool ImportarDoFinanceiro()
        {
            // With no ERP database among the configured ones, nothing is read and the PDV's
            // operators are untouched.
            if (BancoDados.ObterPorTipoBd(EnumTipoBD.Financeiro) == null)
                return false;
            try
            {
                var empresaService = CompositionRoot.Resolve<IEmpresaService>();
                var empresas = empresaService.ObterTodos().ToList();
                // Maps each ERP company id to the PDV company with the same CNPJ, or to what
                // empresaService.Incluir returns for the ERP company when no CNPJ matches.
                var empresasPdv = CompositionRoot.Resolve<IEmpresaFinanceiroService>().ObterTodos().ToDictionary(x => x.EmpresaId,
                    x => empresas.FirstOrDefault(e => e.Cnpj == x.Cnpj) ?? empresaService.Incluir(x));
                // ERP sellers converted to PDV operators, kept only when their company is in the
                // map and maps to a PDV company with EmpresaId above zero; a company mapped to
                // EmpresaId 0 drops its operators.
                var operadores = StartUnity.container.Resolve<IFuncionarioVendedorAppService>().ObterTodas()
                    .Select(FuncionarioVendedorConversao.ConverterBancoContaFinanceiroParaBancoContaPDV)
                    .Where(x => empresasPdv.ContainsKey(x.Empresa.EmpresaId) && empresasPdv[x.Empresa.EmpresaId].EmpresaId > 0).ToList();
                // The service decides whether the PDV's operators differ from these; an empty
                // result leaves the existing operators in place.
                var importar = _operadorService.PrecisaImportarOperadoresDoFinanceiro(operadores).ToList();
                if (importar.Count == 0)
                    return false;
                // Every PDV operator is deleted before inserting, so the PDV ends with only the
                // imported ones.
                _operadorService.ExcluirTodos();
                foreach (var operador in importar)
                {
                    // Swaps the ERP company for the mapped PDV company so the stored operator
                    // points at the PDV's company row.
                    operador.Empresa = empresasPdv[operador.Empresa.EmpresaId];
                    _operadorService.Incluir(operador);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception in the import is reported as false, so Logar just shows the
                // invalid-login message.
                return false;
            }
        }
    }
}
