namespace QuateTor.UI.ConfiguradorPDV
{
    partial class FrmConfiguracaoZenroren
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbTransmSatRemoto = new System.Windows.Forms.RadioButton();
            this.rdbTransmSatLocal = new System.Windows.Forms.RadioButton();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblTituloForm = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblQtdRegistros = new System.Windows.Forms.Label();
            this.btnFechar = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.ckbUtilizarFinanceiro = new System.Windows.Forms.CheckBox();
            this.ckbEhServidorPDV = new System.Windows.Forms.CheckBox();
            this.ckbUtilizadoPorTerceiros = new System.Windows.Forms.CheckBox();
            this.ckbSincronizaFinanceiro = new System.Windows.Forms.CheckBox();
            this.cmbTipoTransmissaoSefaz = new SelbeMexComponentes.SisComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbTransmSatRemoto);
            this.groupBox1.Controls.Add(this.rdbTransmSatLocal);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.DimGray;
            this.groupBox1.Location = new System.Drawing.Point(12, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(185, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Transmissão para sat";
            // 
            // rdbTransmSatRemoto
            // 
            this.rdbTransmSatRemoto.AutoSize = true;
            this.rdbTransmSatRemoto.Font = new System.Drawing.Font("Verdana", 10F);
            this.rdbTransmSatRemoto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbTransmSatRemoto.Location = new System.Drawing.Point(87, 27);
            this.rdbTransmSatRemoto.Name = "rdbTransmSatRemoto";
            this.rdbTransmSatRemoto.Size = new System.Drawing.Size(81, 21);
            this.rdbTransmSatRemoto.TabIndex = 2;
            this.rdbTransmSatRemoto.Text = "Remoto";
            this.rdbTransmSatRemoto.UseVisualStyleBackColor = true;
            // 
            // rdbTransmSatLocal
            // 
            this.rdbTransmSatLocal.AutoSize = true;
            this.rdbTransmSatLocal.Font = new System.Drawing.Font("Verdana", 10F);
            this.rdbTransmSatLocal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdbTransmSatLocal.Location = new System.Drawing.Point(20, 27);
            this.rdbTransmSatLocal.Name = "rdbTransmSatLocal";
            this.rdbTransmSatLocal.Size = new System.Drawing.Size(61, 21);
            this.rdbTransmSatLocal.TabIndex = 1;
            this.rdbTransmSatLocal.Text = "Local";
            this.rdbTransmSatLocal.UseVisualStyleBackColor = true;
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(541, 37);
            this.pnlTopo.TabIndex = 61;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTituloForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblTituloForm.Location = new System.Drawing.Point(0, 0);
            this.lblTituloForm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new System.Drawing.Size(541, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = "Parametrização";
            this.lblTituloForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Controls.Add(this.lblQtdRegistros);
            this.panel2.Controls.Add(this.btnFechar);
            this.panel2.Controls.Add(this.btnSalvar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 294);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(541, 57);
            this.panel2.TabIndex = 79;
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
            this.btnFechar.Location = new System.Drawing.Point(400, 9);
            this.btnFechar.Margin = new System.Windows.Forms.Padding(4);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(127, 35);
            this.btnFechar.TabIndex = 62;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.BtnCancelar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.AutoSize = true;
            this.btnSalvar.BackColor = System.Drawing.Color.ForestGreen;
            this.btnSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvar.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnSalvar.Location = new System.Drawing.Point(266, 9);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(4);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(126, 35);
            this.btnSalvar.TabIndex = 61;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new System.EventHandler(this.BrnSalvar_Click);
            // 
            // ckbUtilizarFinanceiro
            // 
            this.ckbUtilizarFinanceiro.AutoSize = true;
            this.ckbUtilizarFinanceiro.Font = new System.Drawing.Font("Verdana", 10F);
            this.ckbUtilizarFinanceiro.Location = new System.Drawing.Point(12, 147);
            this.ckbUtilizarFinanceiro.Name = "ckbUtilizarFinanceiro";
            this.ckbUtilizarFinanceiro.Size = new System.Drawing.Size(149, 21);
            this.ckbUtilizarFinanceiro.TabIndex = 80;
            this.ckbUtilizarFinanceiro.Text = "Utilizar Financeiro";
            this.ckbUtilizarFinanceiro.UseVisualStyleBackColor = true;
            this.ckbUtilizarFinanceiro.CheckedChanged += new System.EventHandler(this.CkbUtilizarFinanceiro_CheckedChanged);
            // 
            // ckbEhServidorPDV
            // 
            this.ckbEhServidorPDV.AutoSize = true;
            this.ckbEhServidorPDV.Font = new System.Drawing.Font("Verdana", 10F);
            this.ckbEhServidorPDV.Location = new System.Drawing.Point(12, 119);
            this.ckbEhServidorPDV.Name = "ckbEhServidorPDV";
            this.ckbEhServidorPDV.Size = new System.Drawing.Size(132, 21);
            this.ckbEhServidorPDV.TabIndex = 83;
            this.ckbEhServidorPDV.Text = "É servidor PDV";
            this.ckbEhServidorPDV.UseVisualStyleBackColor = true;
            // 
            // ckbUtilizadoPorTerceiros
            // 
            this.ckbUtilizadoPorTerceiros.AutoSize = true;
            this.ckbUtilizadoPorTerceiros.Font = new System.Drawing.Font("Verdana", 10F);
            this.ckbUtilizadoPorTerceiros.Location = new System.Drawing.Point(12, 175);
            this.ckbUtilizadoPorTerceiros.Name = "ckbUtilizadoPorTerceiros";
            this.ckbUtilizadoPorTerceiros.Size = new System.Drawing.Size(182, 21);
            this.ckbUtilizadoPorTerceiros.TabIndex = 84;
            this.ckbUtilizadoPorTerceiros.Text = "Utilizado por Terceiros";
            this.ckbUtilizadoPorTerceiros.UseVisualStyleBackColor = true;
            this.ckbUtilizadoPorTerceiros.CheckedChanged += new System.EventHandler(this.CkbUtilizadoPorTerceiros_CheckedChanged);
            // 
            // ckbSincronizaFinanceiro
            // 
            this.ckbSincronizaFinanceiro.AutoSize = true;
            this.ckbSincronizaFinanceiro.Font = new System.Drawing.Font("Verdana", 10F);
            this.ckbSincronizaFinanceiro.Location = new System.Drawing.Point(178, 147);
            this.ckbSincronizaFinanceiro.Name = "ckbSincronizaFinanceiro";
            this.ckbSincronizaFinanceiro.Size = new System.Drawing.Size(230, 21);
            this.ckbSincronizaFinanceiro.TabIndex = 86;
            this.ckbSincronizaFinanceiro.Text = "Sincronizar Dados Financeiro";
            this.ckbSincronizaFinanceiro.UseVisualStyleBackColor = true;
            // 
            // cmbTipoTransmissaoSefaz
            // 
            this.cmbTipoTransmissaoSefaz.BackColor = System.Drawing.Color.Wheat;
            this.cmbTipoTransmissaoSefaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoTransmissaoSefaz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbTipoTransmissaoSefaz.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoTransmissaoSefaz.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbTipoTransmissaoSefaz.FormattingEnabled = true;
            this.cmbTipoTransmissaoSefaz.Location = new System.Drawing.Point(7, 23);
            this.cmbTipoTransmissaoSefaz.Margin = new System.Windows.Forms.Padding(4);
            this.cmbTipoTransmissaoSefaz.Name = "cmbTipoTransmissaoSefaz";
            this.cmbTipoTransmissaoSefaz.Size = new System.Drawing.Size(171, 25);
            this.cmbTipoTransmissaoSefaz.TabIndex = 88;
            this.cmbTipoTransmissaoSefaz.TrocaBackColorRecebendoFoco = false;
            this.cmbTipoTransmissaoSefaz.SelectedValueChanged += new System.EventHandler(this.cmbTipoTransmissaoSefaz_SelectedValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbTipoTransmissaoSefaz);
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.DimGray;
            this.groupBox2.Location = new System.Drawing.Point(207, 44);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(185, 63);
            this.groupBox2.TabIndex = 89;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Tipo Transmissao Sefaz ";
            // 
            // FrmConfiguracaoZenroren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 351);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ckbSincronizaFinanceiro);
            this.Controls.Add(this.ckbUtilizadoPorTerceiros);
            this.Controls.Add(this.ckbEhServidorPDV);
            this.Controls.Add(this.ckbUtilizarFinanceiro);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfiguracaoZenroren";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlTopo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbTransmSatRemoto;
        private System.Windows.Forms.RadioButton rdbTransmSatLocal;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblTituloForm;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblQtdRegistros;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.CheckBox ckbUtilizarFinanceiro;
        private System.Windows.Forms.CheckBox ckbEhServidorPDV;
        private System.Windows.Forms.CheckBox ckbUtilizadoPorTerceiros;
        private System.Windows.Forms.CheckBox ckbSincronizaFinanceiro;
        private SelbeMexComponentes.SisComboBox cmbTipoTransmissaoSefaz;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
