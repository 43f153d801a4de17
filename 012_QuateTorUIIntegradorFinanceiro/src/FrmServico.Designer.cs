namespace QuateTor.UI.IntegradorFinanceiro
{
    partial class FrmServico
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServico));
            this.ckbAtivo = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.maximizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fecharToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.lblTituloForm = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnIntegrarAgora = new System.Windows.Forms.Button();
            this.btnOpcoes = new System.Windows.Forms.Button();
            this.lblQtdRegistros = new System.Windows.Forms.Label();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnAplicar = new System.Windows.Forms.Button();
            this.cmbEmpresa = new SisPrimeComponentes.SisComboBox();
            this.cmbTimer = new SisPrimeComponentes.SisComboBox();
            this.pctAlerta = new System.Windows.Forms.PictureBox();
            this.ckbAbrirJanelaAutomaticamento = new System.Windows.Forms.CheckBox();
            this.cmsMenu.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAlerta)).BeginInit();
            this.SuspendLayout();
            // 
            // ckbAtivo
            // 
            this.ckbAtivo.AutoSize = true;
            this.ckbAtivo.Checked = true;
            this.ckbAtivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAtivo.Font = new System.Drawing.Font("Verdana", 10F);
            this.ckbAtivo.Location = new System.Drawing.Point(386, 47);
            this.ckbAtivo.Name = "ckbAtivo";
            this.ckbAtivo.Size = new System.Drawing.Size(63, 21);
            this.ckbAtivo.TabIndex = 2;
            this.ckbAtivo.Text = "Ativo";
            this.ckbAtivo.UseVisualStyleBackColor = true;
            this.ckbAtivo.CheckedChanged += new System.EventHandler(this.CkbAtivo_CheckedChanged);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maximizarToolStripMenuItem,
            this.fecharToolStripMenuItem});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(129, 48);
            // 
            // maximizarToolStripMenuItem
            // 
            this.maximizarToolStripMenuItem.Name = "maximizarToolStripMenuItem";
            this.maximizarToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.maximizarToolStripMenuItem.Text = "Maximizar";
            this.maximizarToolStripMenuItem.Click += new System.EventHandler(this.MaximizarToolStripMenuItem_Click);
            // 
            // fecharToolStripMenuItem
            // 
            this.fecharToolStripMenuItem.Name = "fecharToolStripMenuItem";
            this.fecharToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.fecharToolStripMenuItem.Text = "Fechar";
            this.fecharToolStripMenuItem.Click += new System.EventHandler(this.FecharToolStripMenuItem_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Backup Automático";
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDoubleClick);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopo.Controls.Add(this.button1);
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(536, 37);
            this.pnlTopo.TabIndex = 14;
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.BackColor = System.Drawing.Color.DarkGray;
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft YaHei Light", 18F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(485, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 37);
            this.button1.TabIndex = 90;
            this.button1.Text = "-";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.LblMinimizar_Click);
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTituloForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblTituloForm.Image = ((System.Drawing.Image)(resources.GetObject("lblTituloForm.Image")));
            this.lblTituloForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTituloForm.Location = new System.Drawing.Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new System.Drawing.Size(536, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = "     Integrador Financeiro";
            this.lblTituloForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(9, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(152, 17);
            this.label8.TabIndex = 68;
            this.label8.Text = "Selecione a Empresa";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Controls.Add(this.btnIntegrarAgora);
            this.panel2.Controls.Add(this.btnOpcoes);
            this.panel2.Controls.Add(this.lblQtdRegistros);
            this.panel2.Controls.Add(this.btnFechar);
            this.panel2.Controls.Add(this.btnAplicar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 154);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(536, 57);
            this.panel2.TabIndex = 3;
            // 
            // btnIntegrarAgora
            // 
            this.btnIntegrarAgora.AutoSize = true;
            this.btnIntegrarAgora.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnIntegrarAgora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIntegrarAgora.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIntegrarAgora.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnIntegrarAgora.Location = new System.Drawing.Point(141, 10);
            this.btnIntegrarAgora.Name = "btnIntegrarAgora";
            this.btnIntegrarAgora.Size = new System.Drawing.Size(128, 35);
            this.btnIntegrarAgora.TabIndex = 1;
            this.btnIntegrarAgora.Text = "Integrar Agora";
            this.btnIntegrarAgora.UseVisualStyleBackColor = false;
            this.btnIntegrarAgora.Click += new System.EventHandler(this.BtnUmaVez_Click);
            // 
            // btnOpcoes
            // 
            this.btnOpcoes.AutoSize = true;
            this.btnOpcoes.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnOpcoes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpcoes.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpcoes.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnOpcoes.Location = new System.Drawing.Point(15, 10);
            this.btnOpcoes.Name = "btnOpcoes";
            this.btnOpcoes.Size = new System.Drawing.Size(120, 35);
            this.btnOpcoes.TabIndex = 0;
            this.btnOpcoes.Text = "Opções";
            this.btnOpcoes.UseVisualStyleBackColor = false;
            this.btnOpcoes.Click += new System.EventHandler(this.BtnOpcoes_Click);
            // 
            // lblQtdRegistros
            // 
            this.lblQtdRegistros.AutoSize = true;
            this.lblQtdRegistros.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtdRegistros.ForeColor = System.Drawing.Color.DimGray;
            this.lblQtdRegistros.Location = new System.Drawing.Point(9, 3);
            this.lblQtdRegistros.Name = "lblQtdRegistros";
            this.lblQtdRegistros.Size = new System.Drawing.Size(0, 19);
            this.lblQtdRegistros.TabIndex = 11;
            // 
            // btnFechar
            // 
            this.btnFechar.AutoSize = true;
            this.btnFechar.BackColor = System.Drawing.Color.Firebrick;
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFechar.Location = new System.Drawing.Point(401, 10);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(120, 35);
            this.btnFechar.TabIndex = 3;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.BtnFechar_Click);
            // 
            // btnAplicar
            // 
            this.btnAplicar.AutoSize = true;
            this.btnAplicar.BackColor = System.Drawing.Color.ForestGreen;
            this.btnAplicar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAplicar.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAplicar.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAplicar.Location = new System.Drawing.Point(275, 10);
            this.btnAplicar.Name = "btnAplicar";
            this.btnAplicar.Size = new System.Drawing.Size(120, 35);
            this.btnAplicar.TabIndex = 2;
            this.btnAplicar.Text = "Aplicar";
            this.btnAplicar.UseVisualStyleBackColor = false;
            this.btnAplicar.Click += new System.EventHandler(this.BtnAplicarConfiguracao_Click);
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.BackColor = System.Drawing.Color.Wheat;
            this.cmbEmpresa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmpresa.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEmpresa.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbEmpresa.FormattingEnabled = true;
            this.cmbEmpresa.Items.AddRange(new object[] {
            "ista da CAMEX."});
            this.cmbEmpresa.Location = new System.Drawing.Point(12, 68);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new System.Drawing.Size(437, 24);
            this.cmbEmpresa.TabIndex = 72;
            this.cmbEmpresa.TrocaBackColorRecebendoFoco = false;
            // 
            // cmbTimer
            // 
            this.cmbTimer.BackColor = System.Drawing.Color.Wheat;
            this.cmbTimer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbTimer.FormattingEnabled = true;
            this.cmbTimer.Items.AddRange(new object[] {
            "30 segundos",
            "1 minuto",
            "3 minutos",
            "5 minutos",
            "10 minutos",
            "20 mintuos",
            "30 minutos",
            "1 hora"});
            this.cmbTimer.Location = new System.Drawing.Point(298, 98);
            this.cmbTimer.Name = "cmbTimer";
            this.cmbTimer.Size = new System.Drawing.Size(151, 24);
            this.cmbTimer.TabIndex = 73;
            this.cmbTimer.TrocaBackColorRecebendoFoco = false;
            // 
            // pctAlerta
            // 
            this.pctAlerta.Image = ((System.Drawing.Image)(resources.GetObject("pctAlerta.Image")));
            this.pctAlerta.Location = new System.Drawing.Point(466, 68);
            this.pctAlerta.Name = "pctAlerta";
            this.pctAlerta.Size = new System.Drawing.Size(47, 49);
            this.pctAlerta.TabIndex = 74;
            this.pctAlerta.TabStop = false;
            this.pctAlerta.Visible = false;
            this.pctAlerta.Click += new System.EventHandler(this.PctAlerta_Click);
            // 
            // ckbAbrirJanelaAutomaticamento
            // 
            this.ckbAbrirJanelaAutomaticamento.AutoSize = true;
            this.ckbAbrirJanelaAutomaticamento.Font = new System.Drawing.Font("Verdana", 10F);
            this.ckbAbrirJanelaAutomaticamento.Location = new System.Drawing.Point(15, 130);
            this.ckbAbrirJanelaAutomaticamento.Name = "ckbAbrirJanelaAutomaticamento";
            this.ckbAbrirJanelaAutomaticamento.Size = new System.Drawing.Size(395, 21);
            this.ckbAbrirJanelaAutomaticamento.TabIndex = 75;
            this.ckbAbrirJanelaAutomaticamento.Text = "Abrir janela de registros Inválidos automáticamente.";
            this.ckbAbrirJanelaAutomaticamento.UseVisualStyleBackColor = true;
            // 
            // FrmServico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 211);
            this.ControlBox = false;
            this.Controls.Add(this.ckbAbrirJanelaAutomaticamento);
            this.Controls.Add(this.pctAlerta);
            this.Controls.Add(this.cmbTimer);
            this.Controls.Add(this.cmbEmpresa);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.ckbAtivo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmServico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmServico_FormClosing);
            this.Resize += new System.EventHandler(this.FrmServico_Resize);
            this.cmsMenu.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAlerta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ckbAtivo;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem maximizarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fecharToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblTituloForm;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblQtdRegistros;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnAplicar;
        private System.Windows.Forms.Button btnOpcoes;
        private System.Windows.Forms.Button btnIntegrarAgora;
        private SisPrimeComponentes.SisComboBox cmbEmpresa;
        private SisPrimeComponentes.SisComboBox cmbTimer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox pctAlerta;
        private System.Windows.Forms.CheckBox ckbAbrirJanelaAutomaticamento;
    }
}
