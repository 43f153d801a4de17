/*
 * Form that checks a typed registration key against the company given at construction and, when it
 * matches, stores the key on the registration record. Registrar decrypts the key with the
 * ClProtecaoZenroren library, builds an id from the company's Zenroren ids, trade name and
 * AplicacaoPDVSAT.Nome, and compares its text with the decrypted key.
 */
using System.Windows.Forms;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.Comum.Views
{
    /// <summary>
    /// Manual registration: the company's registration key is checked by the licence library
    /// and stored only when it validates.
    /// </summary>
    public class FrmRegistroManual : Form
    {
        private readonly Empresa _empresa;
        public readonly TextBox txtChave = new TextBox();
        public readonly Label lblMensagem = new Label { AutoSize = false };
        private readonly Button btnRegistrar = new Button { Text = "Registrar" };

        public FrmRegistroManual(Empresa empresa)
        {
            _empresa = empresa;
            Text = string.Format("Registro - {0}", empresa == null ? "" : empresa.RazaoSocial);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 480;
            Height = 170;
            Controls.Add(new Label { Text = "Chave de registro", Left = 15, Top = 18, Width = 120 });
            txtChave.SetBounds(140, 15, 300, 24);
            lblMensagem.SetBounds(15, 50, 425, 20);
            btnRegistrar.SetBounds(355, 85, 85, 28);
            // The returned flag is not used here; the label reports the outcome and the form stays
            // open for another try.
            btnRegistrar.Click += (s, e) => Registrar(txtChave.Text);
            Controls.AddRange(new Control[] { txtChave, lblMensagem, btnRegistrar });
        }

        /// <summary>
        /// True and stored when the key is the company's; otherwise the key is refused.
        /// </summary>
        public bool Registrar(string chave)
        {
            var decodificada = ClProtecaoZenroren.Protecao.decriptaZenroren(chave);
            // Everything from the seventh character of the decrypted key must equal the generated
            // id's text exactly; the first six characters take no part in the comparison.
            var valida = ClProtecaoZenroren.Protecao.geraID(_empresa.ZenrorenId, _empresa.ZenrorenClienteId, _empresa.NomeFantasia, AplicacaoPDVSAT.Nome).ToString() == decodificada.Substring(6);
            if (!valida)
            {
                lblMensagem.Text = "Registro inválido!";
                return false;
            }

            var registroService = CompositionRoot.Resolve<IRegistroService>();
            var registro = registroService.ObterRegitro();
            // The key as typed, not its decrypted text, is stored on the existing record, which is
            // updated rather than a new one inserted.
            registro.NumeroRegistro = chave;
            registroService.Alterar(registro);
            lblMensagem.Text = "Registrado com sucesso!";
            return true;
        }
    }
}
