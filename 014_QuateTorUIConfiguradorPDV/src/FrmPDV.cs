/*
 * A Windows Forms dialog that creates or edits the locally stored point-of-sale terminal and, when
 * the finance setting is on, links it to a finance terminal. The constructor resolves two services
 * and builds the controls. It then runs ConfiguraTela, PreencherPDVFinanceiro and PreencheTela in
 * that order, so the combo's mode and data source are set before PreencheTela writes its text.
 * Salvar picks update or insert from the hidden txtId value, checks inserts with MensagemDeErro,
 * and then starts the remote registration. Static settings on FrmMain are read throughout as
 * shared state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using QuateTor.UI.ConfiguradorPDV.ClienteServService;
using QuateTor.UI.Comum.Classes;
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Infra.Criptografia;
using SisPrimeComponentes;

namespace QuateTor.UI.ConfiguradorPDV
{
    public class FrmPDV : Form
    {
        private readonly IPdvService _pdvService;
        private readonly IPdvFinanceiroService _pdvFinanceiroService;

        private System.ComponentModel.IContainer components;
        private SisTextBoxNumeric txtId;
        private Label label3;
        private SisTextBox txtNomeComputador;
        private Label label2;
        private Label label1;
        private SisComboBox cmbNumeroPdv;
        private SisTextBox txtDescricao;
        private Panel pnlTopo;
        private Label lblTituloForm;
        private Panel panel2;
        private Label lblQtdRegistros;
        private Button btnFechar;
        private Button btnSalvar;

        public FrmPDV()
        {
            _pdvService = CompositionRoot.Resolve<IPdvService>();
            _pdvFinanceiroService = CompositionRoot.Resolve<IPdvFinanceiroService>();
            InitializeComponent();

            MoveTela janela = new MoveTela(lblTituloForm, this);

            ConfiguraTela();
            PreencherPDVFinanceiro();
            PreencheTela();
        }

        public void ConfiguraTela()
        {
            // Without the finance setting the combo becomes a typed box, so the user enters a
            // numeric code that Salvar parses. With it, the designer's DropDownList mode keeps the
            // choice to listed finance terminals.
            if (!FrmMain.configUtilizaFinanceiro)
            {
                cmbNumeroPdv.DropDownStyle = ComboBoxStyle.Simple;
            }
        }

        public void PreencherPDVFinanceiro()
        {
            if (FrmMain.configUtilizaFinanceiro)
            {
                cmbNumeroPdv.DisplayMember = "ToString()";
                // Salvar reads SelectedItem as a whole PdvFinanceiro, not only this value.
                cmbNumeroPdv.ValueMember = "PdvFinanceiroId";
                // Only the first stored local terminal is considered, here and in PreencheTela.
                var pdv = _pdvService.ObterTodos().FirstOrDefault();
                var listPDVFinanceiro = _pdvFinanceiroService.ObterTodos().ToList();

                if (pdv != null)
                {
                    // For example, if local PdvId is 3 and finance terminal 3 is linked, only that
                    // entry is listed. If nothing matches, the list falls back to the unlinked
                    // terminals so one can be chosen.
                    cmbNumeroPdv.DataSource = listPDVFinanceiro.FindAll(x => x.Vinculado && x.PdvFinanceiroId == pdv.PdvId);
                    if (cmbNumeroPdv.Items.Count == 0)
                        cmbNumeroPdv.DataSource = listPDVFinanceiro.FindAll(x => !x.Vinculado);
                }
                else
                {
                    cmbNumeroPdv.DataSource = listPDVFinanceiro.FindAll(x => !x.Vinculado);
                }
            }
        }

        public void PreencheTela()
        {
            var pdv = _pdvService.ObterTodos().FirstOrDefault();
            // With no stored terminal, txtId stays 0, so the next Salvar takes the insert path.
            if (pdv == null)
            {
                txtNomeComputador.Text = ComputadorInformacao.ObterNomeComputador();
                txtDescricao.Text = "";
            }
            if (pdv != null)
            {
                // txtId keeps the stored id for Salvar and Excluir; the combo only shows it as
                // text.
                txtId.Value = pdv.PdvId;
                txtDescricao.Text = pdv.Descricao;
                txtNomeComputador.Text = pdv.NomeComputador;
                cmbNumeroPdv.Text = pdv.PdvId.ToString();
            }

            
        }

        public void Salvar()
        {
            PdvFinanceiro pdvRetorno = null;
            var pdv = new Pdv();
            pdv.PdvId = txtId.Value;
            pdv.Descricao = txtDescricao.Text;
            pdv.NomeComputador = txtNomeComputador.Text;

            if (FrmMain.configUtilizaFinanceiro)
            {
                // A nonzero id means the terminal exists: it is updated and the same-id finance
                // terminal is relinked without any validation check, then control falls through to
                // the remote registration.
                if (pdv.PdvId > 0)
                {
                    _pdvService.Alterar(pdv);
                    _pdvFinanceiroService.VincularPdv(new PdvFinanceiro()
                    {
                        PdvFinanceiroId = pdv.PdvId,
                        Descricao = pdv.Descricao,
                        NomeComputador = pdv.NomeComputador
                    });
                    
                }
                else
                {
                    // SelectedItem is null when the list has no unlinked terminals, so nothing is
                    // saved then.
                    pdvRetorno = (PdvFinanceiro)cmbNumeroPdv.SelectedItem;
                    if (pdvRetorno == null)
                    {
                        MensagemTelaWindowsForms.Alerta("Selecione o Código PDV !");
                        return;
                    }
                    // The local terminal takes the chosen finance terminal's id, so both share one
                    // code.
                    pdv.PdvId = pdvRetorno.PdvFinanceiroId;
                    pdv = _pdvService.Incluir(pdv);
                    // Only a valid save links the chosen finance terminal and falls through to
                    // the remote registration and the success message. An invalid save refreshes
                    // the list and returns.
                    if (!MensagemDeErro(pdv))
                    {
                        PreencherPDVFinanceiro();

                        return;
                    }
                    else
                    {
                        // The computer name is copied onto the finance record before linking.
                        // Refilling the fields loads the new id into txtId, so a later Salvar
                        // takes the update path.
                        pdvRetorno.NomeComputador = pdv.NomeComputador;
                        _pdvFinanceiroService.VincularPdv(pdvRetorno);
                        PreencherPDVFinanceiro();
                        PreencheTela();
                    }
                }

                
            }
            else if (pdv.PdvId > 0)
            {
                _pdvService.Alterar(pdv);
            }
            else
            {
                // Nothing is saved if the typed code is empty or not numeric.
                int codigoPdv;
                // For example, typed "5" inserts terminal 5, while "" or "A5" stops with an alert.
                if (!int.TryParse(cmbNumeroPdv.Text, out codigoPdv))
                {
                    MensagemTelaWindowsForms.Alerta("Código PDV inválido !");
                    return;
                }
                pdv.PdvId = codigoPdv;
                pdv = _pdvService.Incluir(pdv);
                if (!MensagemDeErro(pdv))
                {
                    return;
                } 
            }
            // This is async void and is not awaited, so the success message can appear before the
            // remote call ends.
            IncluirClienteSistemaServidorZenroren();
            MensagemTelaWindowsForms.Informacao("Salvo com sucesso !");
        }

        public void Excluir()
        {
            // Only the combo text is checked; the ids used for deletion are parsed from txtId.
            if (string.IsNullOrEmpty(cmbNumeroPdv.Text))
                return;
            if (MensagemTelaWindowsForms.Confirmacao(string.Format("Confirma Exclusão do PDV {0} ?", cmbNumeroPdv.Text)))
            {
                // The local record is deleted first, then the finance terminal with the same id is
                // unlinked, and the form closes.
                _pdvService.Excluir(int.Parse(txtId.Text));
                _pdvFinanceiroService.DesvincularPdv(int.Parse(txtId.Text));
                this.Close();
            }
        }

        public async void IncluirClienteSistemaServidorZenroren()
        {
            try
            {
                Cliente cliente = new Cliente();
                cliente.Cnpj = FrmMain.empresaSelecionada.Cnpj;
                cliente.RazaoSocial = FrmMain.empresaSelecionada.RazaoSocial;
                cliente.Email = FrmMain.empresaSelecionada.Email;


                var clienteSistema = new ClienteSistema()
                {
                    Sistema = new Sistema { SistemaId = 100 },
                    ChaveRegistroIndividual = FrmMain.empresaSelecionada.ChaveRegistroIndividual,
                    Observacao = string.Format("{0}-Nome Computador: {1}", txtDescricao.Text, txtNomeComputador.Text)
                };

                await FrmMain.clienteAtualizacaoServService.IncluirAsync(cliente, clienteSistema, Cripitrografia.PasswordWebService);
                // The title changes only after the remote call completes. The empty catch hides
                // any failure, so failure shows no message and leaves the title unchanged.
                this.Text = this.Text + " (PDV Vinculado)";
            }
            catch
            { }
        }

        /// <summary>
        /// Returns true for a valid result. Otherwise it joins every error message, one per line,
        /// into a single alert and returns false.
        /// </summary>
        public bool MensagemDeErro(Pdv pdv)
        {
            if (!pdv.ValidationResult.IsValid)
            {
                StringBuilder retorno = new StringBuilder();
                foreach (var erro in pdv.ValidationResult.Erros)
                {
                    retorno.AppendLine(erro.Message);
                }
                MensagemTelaWindowsForms.Alerta(retorno.ToString());
                return false;
            }
            return true;
        }

        public void Fechar()
        {
            this.Close();
        }

        private void FrmPDV_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first. Enter moves focus forward, and Shift+Enter
            // moves it backward.
            if (e.KeyCode == Keys.Enter)
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);

            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
            {
                Excluir();
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            Salvar();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            Fechar();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base form's own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. txtId is hidden and only carries the terminal id between the load,
        /// save and delete steps.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtId = new SisTextBoxNumeric();
            this.label3 = new Label();
            this.txtNomeComputador = new SisTextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cmbNumeroPdv = new SisComboBox();
            this.txtDescricao = new SisTextBox();
            this.pnlTopo = new Panel();
            this.lblTituloForm = new Label();
            this.panel2 = new Panel();
            this.lblQtdRegistros = new Label();
            this.btnFechar = new Button();
            this.btnSalvar = new Button();
            this.pnlTopo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtId
            // 
            this.txtId.Location = new Point(104, 48);
            this.txtId.Margin = new Padding(4);
            this.txtId.Name = "txtId";
            this.txtId.Size = new Size(17, 23);
            this.txtId.TabIndex = 33;
            this.txtId.TrocaBackColorRecebendoFoco = false;
            this.txtId.Value = 0;
            this.txtId.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 10F);
            this.label3.Location = new Point(9, 176);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(141, 17);
            this.label3.TabIndex = 32;
            this.label3.Text = "Nome Computador";
            // 
            // txtNomeComputador
            // 
            this.txtNomeComputador.BackColor = SystemColors.Window;
            this.txtNomeComputador.Font = new Font("Segoe UI", 9.75F);
            this.txtNomeComputador.Location = new Point(13, 196);
            this.txtNomeComputador.Margin = new Padding(4);
            this.txtNomeComputador.Name = "txtNomeComputador";
            this.txtNomeComputador.Size = new Size(351, 25);
            this.txtNomeComputador.TabIndex = 31;
            this.txtNomeComputador.TrocaBackColorRecebendoFoco = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 10F);
            this.label2.Location = new Point(9, 116);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 17);
            this.label2.TabIndex = 30;
            this.label2.Text = "Descrição";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 10F);
            this.label1.Location = new Point(9, 54);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 17);
            this.label1.TabIndex = 29;
            this.label1.Text = "Código PDV";
            // 
            // cmbNumeroPdv
            // 
            this.cmbNumeroPdv.BackColor = Color.Wheat;
            this.cmbNumeroPdv.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNumeroPdv.FlatStyle = FlatStyle.Popup;
            this.cmbNumeroPdv.Font = new Font("Segoe UI", 9.75F);
            this.cmbNumeroPdv.FormattingEnabled = true;
            this.cmbNumeroPdv.Location = new Point(13, 74);
            this.cmbNumeroPdv.Margin = new Padding(4);
            this.cmbNumeroPdv.Name = "cmbNumeroPdv";
            this.cmbNumeroPdv.Size = new Size(351, 25);
            this.cmbNumeroPdv.TabIndex = 35;
            this.cmbNumeroPdv.TrocaBackColorRecebendoFoco = false;
            // 
            // txtDescricao
            // 
            this.txtDescricao.BackColor = SystemColors.Window;
            this.txtDescricao.Font = new Font("Segoe UI", 9.75F);
            this.txtDescricao.Location = new Point(13, 135);
            this.txtDescricao.Margin = new Padding(4);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new Size(351, 25);
            this.txtDescricao.TabIndex = 28;
            this.txtDescricao.TrocaBackColorRecebendoFoco = false;
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = DockStyle.Top;
            this.pnlTopo.Location = new Point(0, 0);
            this.pnlTopo.Margin = new Padding(4);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new Size(372, 37);
            this.pnlTopo.TabIndex = 61;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = DockStyle.Fill;
            this.lblTituloForm.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTituloForm.ForeColor = Color.Gainsboro;
            this.lblTituloForm.Location = new Point(0, 0);
            this.lblTituloForm.Margin = new Padding(4, 0, 4, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new Size(372, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = "Incluir / Vincular PDV";
            this.lblTituloForm.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Gainsboro;
            this.panel2.Controls.Add(this.lblQtdRegistros);
            this.panel2.Controls.Add(this.btnFechar);
            this.panel2.Controls.Add(this.btnSalvar);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 263);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(372, 57);
            this.panel2.TabIndex = 79;
            // 
            // lblQtdRegistros
            // 
            this.lblQtdRegistros.AutoSize = true;
            this.lblQtdRegistros.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblQtdRegistros.ForeColor = Color.DimGray;
            this.lblQtdRegistros.Location = new Point(9, 3);
            this.lblQtdRegistros.Name = "lblQtdRegistros";
            this.lblQtdRegistros.Size = new Size(0, 19);
            this.lblQtdRegistros.TabIndex = 11;
            // 
            // btnFechar
            // 
            this.btnFechar.AutoSize = true;
            this.btnFechar.BackColor = Color.Firebrick;
            this.btnFechar.FlatStyle = FlatStyle.Flat;
            this.btnFechar.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnFechar.ForeColor = Color.Gainsboro;
            this.btnFechar.Location = new Point(237, 9);
            this.btnFechar.Margin = new Padding(4);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new Size(127, 35);
            this.btnFechar.TabIndex = 62;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new EventHandler(this.btnFechar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.AutoSize = true;
            this.btnSalvar.BackColor = Color.ForestGreen;
            this.btnSalvar.FlatStyle = FlatStyle.Flat;
            this.btnSalvar.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSalvar.ForeColor = Color.Gainsboro;
            this.btnSalvar.Location = new Point(104, 9);
            this.btnSalvar.Margin = new Padding(4);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new Size(126, 35);
            this.btnSalvar.TabIndex = 61;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new EventHandler(this.btnSalvar_Click);
            // 
            // FrmPDV
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNomeComputador);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbNumeroPdv);
            this.Controls.Add(this.txtDescricao);
            this.Font = new Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPDV";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyDown += new KeyEventHandler(this.FrmPDV_KeyDown);
            this.pnlTopo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
