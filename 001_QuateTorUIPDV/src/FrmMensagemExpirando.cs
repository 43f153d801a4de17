/*
 * Decides, for the given today and expiry dates, whether the registration must be renewed by hand,
 * and warns about an approaching expiry. RegistrarManualmente compares the two dates. Within the
 * warning window it shows this form and then records a RegistroConfirmacao. The check against
 * existing confirmations limits this to one warning per day per expiry date.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Geral;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.UI.PDV
{
    /// <summary>
    /// Expiry of the registration: once it has expired a new key must be entered by hand
    /// (RegistrarManualmente is true); in its last days the operator is warned once a day, and the
    /// acknowledgement is recorded.
    /// </summary>
    public class FrmMensagemExpirando : Form
    {
        /// <summary>
        /// Warning window in days: the warning appears while the expiry is this many days away or
        /// fewer.
        /// </summary>
        public const int DiasDeAviso = 10;
        private readonly IRegistroConfirmacaoService _registroConfirmacaoService;
        private readonly DateTime _hoje;
        private readonly DateTime _expiracao;
        private readonly Operador _operador;

        public FrmMensagemExpirando(IRegistroService registroService, IRegistroConfirmacaoService registroConfirmacaoService, Empresa empresa, DateTime hoje, DateTime expiracao, Operador operador)
        {
            _registroConfirmacaoService = registroConfirmacaoService;
            // Both dates are cut to midnight, so the comparisons count whole days regardless of
            // the time of day passed in.
            _hoje = hoje.Date;
            _expiracao = expiracao.Date;
            _operador = operador;
            Text = "Registro";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 460;
            Height = 160;
            Controls.Add(new Label { Text = string.Format("O registro de {0} expira em {1:dd/MM/yyyy}.\nEntre em contato com seu revendedor para renová-lo.", empresa.NomeFantasia, _expiracao), Left = 15, Top = 20, Width = 420, Height = 50 });
            var btnOk = new Button { Text = "OK", Left = 340, Top = 80, Width = 90, DialogResult = DialogResult.OK };
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public bool RegistrarManualmente()
        {
            // Only strictly after the expiry date. On the expiry day itself the difference is 0,
            // which falls into the warning branch instead.
            if (_hoje > _expiracao)
                return true;
            // Example: an expiry 10 days ahead gives 10 <= 10, so the warning shows unless a
            // confirmation with today's date and this expiry date already exists. An expiry 11
            // days ahead shows nothing.
            if ((_expiracao - _hoje).TotalDays <= DiasDeAviso && !_registroConfirmacaoService.ObterTodos().Any(x => x.DatahoraConfirmacao.Date == _hoje && x.DataExpiracao.Date == _expiracao))
            {
                ShowDialog();
                // Recorded after the dialog closes, however it was closed, with the current time
                // and the operator passed in.
                _registroConfirmacaoService.Incluir(new RegistroConfirmacao { DataExpiracao = _expiracao, DatahoraConfirmacao = DateTime.Now, Operador = _operador });
            }
            return false;
        }
    }
}
