/*
 * Settings form for database entries: the combo box chooses the database kind, changing it loads
 * that kind's stored values into the fields, and Salvar writes them back through the resolved
 * IBDService and refreshes the BancoDados cache. Opened for one kind, the combo is locked to it
 * and saving closes the form. Opened with EnumTipoBD.Null, every other kind is offered and the
 * form stays open after each save, so several entries can be edited in turn.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;

namespace QuateTor.UI.Comum.Views
{
    /// <summary>
    /// Database settings screen: edits one entry of ConexaoBancoDados.xml (or, opened with
    /// EnumTipoBD.Null, any of them) and saves it through IBDService.
    /// </summary>
    public class FrmBD : Form
    {
        private readonly IBDService _bdService = CompositionRoot.Resolve<IBDService>();
        public readonly ComboBox cmbTipoBD = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public readonly TextBox txtDataBase = new TextBox();
        public readonly TextBox txtDataSource = new TextBox();
        public readonly CheckBox chkRemoto = new CheckBox { Text = "Servidor remoto" };
        public readonly TextBox txtPorta = new TextBox();
        public readonly TextBox txtUsuario = new TextBox();
        public readonly TextBox txtSenha = new TextBox { UseSystemPasswordChar = true };
        private readonly Button btnSalvar = new Button { Text = "Salvar" };
        private readonly Button btnCancelar = new Button { Text = "Fechar" };

        public FrmBD(EnumTipoBD tipoBD)
        {
            Text = "Configuração do Banco de Dados";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 520;
            Height = 330;

            // Null lists every enum value except Null itself; any other kind lists just that one.
            var tipos = tipoBD == EnumTipoBD.Null ? Enum.GetValues(typeof(EnumTipoBD)).Cast<EnumTipoBD>().Where(t => t != EnumTipoBD.Null).ToArray() : new[] { tipoBD };
            foreach (var tipo in tipos)
                cmbTipoBD.Items.Add(tipo);
            cmbTipoBD.Enabled = tipoBD == EnumTipoBD.Null;
            // Subscribed before SelectedIndex is set at the end of the constructor, so that
            // assignment loads the first kind's values into the fields.
            cmbTipoBD.SelectedIndexChanged += (s, e) => Carregar((EnumTipoBD)cmbTipoBD.SelectedItem);

            var linha = 15;
            // Each row sits 30 pixels below the previous from 15, so the seven rows leave linha at
            // 225 and the buttons at 235.
            foreach (var campo in new Control[] { cmbTipoBD, txtDataBase, chkRemoto, txtDataSource, txtPorta, txtUsuario, txtSenha })
            {
                // The check box gets an empty label because its own text names it.
                var rotulo = campo == cmbTipoBD ? "Banco" : campo == txtDataBase ? "Arquivo do banco (.FDB)" : campo == txtDataSource ? "Servidor" : campo == txtPorta ? "Porta" : campo == txtUsuario ? "Usuário" : campo == txtSenha ? "Senha" : "";
                Controls.Add(new Label { Text = rotulo, Left = 15, Top = linha + 3, Width = 150 });
                campo.Left = 170;
                campo.Top = linha;
                campo.Width = 320;
                Controls.Add(campo);
                linha += 30;
            }

            btnSalvar.SetBounds(300, linha + 10, 90, 28);
            btnCancelar.SetBounds(400, linha + 10, 90, 28);
            // Only a form opened for one kind closes on save; Salvar itself does no validation of
            // the fields.
            btnSalvar.Click += (s, e) => { Salvar(); if (tipoBD != EnumTipoBD.Null) Close(); };
            btnCancelar.Click += (s, e) => Close();
            Controls.Add(btnSalvar);
            Controls.Add(btnCancelar);
            AcceptButton = btnSalvar;
            CancelButton = btnCancelar;

            // Triggers the SelectedIndexChanged handler, which fills the fields before the form is
            // shown.
            cmbTipoBD.SelectedIndex = 0;
        }

        /// <summary>
        /// True when the settings file exists beside the program.
        /// </summary>
        public static bool ExisteArquivoBD()
        {
            return CompositionRoot.Resolve<IBDService>().ExisteArquivoBD();
        }

        /// <summary>
        /// Shows the saved settings of a database, or the defaults when there are none.
        /// </summary>
        public void Carregar(EnumTipoBD tipoBD)
        {
            // With no settings file, or no entry for this kind, a new BD with only TipoBD set
            // supplies the defaults shown.
            var bd = (_bdService.ExisteArquivoBD() ? _bdService.ObterPorSistema(tipoBD) : null) ?? new BD { TipoBD = tipoBD };
            txtDataBase.Text = bd.DataBase;
            txtDataSource.Text = bd.DataSource;
            chkRemoto.Checked = bd.Remoto;
            txtPorta.Text = bd.Porta.ToString();
            txtUsuario.Text = bd.UserID;
            txtSenha.Text = bd.Password;
        }

        /// <summary>
        /// Saves the entry shown and loads the settings again, so the databases opened from now
        /// on are the ones just saved.
        /// </summary>
        public void Salvar()
        {
            int porta;
            // A port that does not parse as an integer, such as blank or "30a", is saved as 3050;
            // text fields are trimmed but the password is kept as typed.
            _bdService.Salvar(new BD
            {
                TipoBD = (EnumTipoBD)cmbTipoBD.SelectedItem,
                DataBase = txtDataBase.Text.Trim(),
                DataSource = txtDataSource.Text.Trim(),
                Remoto = chkRemoto.Checked,
                Porta = int.TryParse(txtPorta.Text, out porta) ? porta : 3050,
                UserID = txtUsuario.Text.Trim(),
                Password = txtSenha.Text
            });
            // Runs after the save so ObterTodos already includes the entry just written.
            BancoDados.PreencherBds(_bdService.ObterTodos());
        }
    }
}
