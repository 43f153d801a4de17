/*
 * Asks whether to e-mail the previous month's CF-e XMLs, then sends them through EmailFaced for
 * the company passed in. The constructor counts that month's CF-e records only to fill in the
 * question. EnviarEmail builds the facade with the e-mail services from the composition root and
 * the month and year of _mesAnterior. EnviarEmail can also be called without showing the form,
 * with avisar false, for a silent send.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Interfaces.Services.Emails;
using QuateTor.Domain.Interfaces.Services.Sats;
using QuateTor.Domain.ValueObjects.Emails;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// Sends last month's CF-e XMLs to the registered recipients (the accountant) through
    /// EmailFaced: asked on the PDV server at start when the e-mail settings say so, or sent
    /// directly.
    /// </summary>
    public class FrmEnviaEmilDestinatarioAutomatico : Form
    {
        private readonly Empresa _empresa;
        /// <summary>
        /// Fixed when the form is created, so the month counted in the label and the month sent are
        /// the same month.
        /// </summary>
        private readonly DateTime _mesAnterior = DateTime.Today.AddMonths(-1);

        public FrmEnviaEmilDestinatarioAutomatico(Empresa empresa, ICfeService cfeService)
        {
            _empresa = empresa;
            Text = "Envio dos XMLs ao contador";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 460;
            Height = 170;
            // The period runs from the first day of the previous month to the day before the first
            // of the current month. For a current date in March, that is 1 February to the last
            // day of February, leap years included.
            var inicio = new DateTime(_mesAnterior.Year, _mesAnterior.Month, 1);
            var quantidade = cfeService.ObterPorPeriodo(inicio, inicio.AddMonths(1).AddDays(-1)).Count();
            Controls.Add(new Label { Text = string.Format("Enviar os {0} XMLs de {1:MM/yyyy} aos destinatários cadastrados?", quantidade, _mesAnterior), Left = 15, Top = 20, Width = 420, Height = 40 });
            var btnEnviar = new Button { Text = "Enviar", Left = 240, Top = 80, Width = 90 };
            var btnAgoraNao = new Button { Text = "Agora não", Left = 340, Top = 80, Width = 90 };
            btnEnviar.Click += (s, e) => EnviarEmail(true);
            btnAgoraNao.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { btnEnviar, btnAgoraNao });
        }

        public void EnviarEmail(bool avisar)
        {
            try
            {
                // Any exception from building the facade or sending is caught. With avisar false
                // it is swallowed without a message.
                new EmailFaced(CompositionRoot.Resolve<IEmailControleEnvioService>(), CompositionRoot.Resolve<IEmailConfiguracaoService>(), CompositionRoot.Resolve<IEmailDestinatarioService>(), _empresa, _mesAnterior.Month, _mesAnterior.Year).EnviarEmail();
                if (avisar)
                    MensagemTelaWindowsForms.Informacao("E-mail enviado!");
            }
            catch (Exception ex)
            {
                if (avisar)
                    MensagemTelaWindowsForms.Erro(ex.Message);
            }
            // Closes in every case, whether the send worked or failed.
            Close();
        }
    }
}
