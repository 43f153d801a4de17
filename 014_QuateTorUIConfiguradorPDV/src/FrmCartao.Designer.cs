namespace QuateTor.UI.ConfiguradorPDV
{
    partial class FrmCartao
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

        private void InitializeComponent()
        {
            this.col_ativo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCartaoId = new SisPrimeComponentes.SisTextBoxNumeric();
            this.col_tipo_cartao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_empresa_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new SisPrimeComponentes.SisTextBox();
            this.col_cartao_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCartoes = new System.Windows.Forms.DataGridView();
            this.col_credenciadora_cartao_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEmpresaId = new SisPrimeComponentes.SisTextBoxNumeric();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCredenciadoraCartao = new SisPrimeComponentes.SisComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTipoCartao = new SisPrimeComponentes.SisComboBox();
            this.ckbAtivo = new System.Windows.Forms.CheckBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCartoes)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // col_ativo
            // 
            this.col_ativo.HeaderText = "Ativo";
            this.col_ativo.Name = "col_ativo";
            this.col_ativo.ReadOnly = true;
            // 
            // txtCartaoId
            // 
            this.txtCartaoId.Enabled = false;
            this.txtCartaoId.Location = new System.Drawing.Point(415, 114);
            this.txtCartaoId.Name = "txtCartaoId";
            this.txtCartaoId.Size = new System.Drawing.Size(22, 20);
            this.txtCartaoId.TabIndex = 0;
            this.txtCartaoId.TrocaBackColorRecebendoFoco = false;
            this.txtCartaoId.Value = 0;
            this.txtCartaoId.Visible = false;
            // 
            // col_tipo_cartao
            // 
            this.col_tipo_cartao.HeaderText = "Tipo Cartão";
            this.col_tipo_cartao.Name = "col_tipo_cartao";
            this.col_tipo_cartao.ReadOnly = true;
            // 
            // col_descricao
            // 
            this.col_descricao.FillWeight = 300F;
            this.col_descricao.HeaderText = "Descrição";
            this.col_descricao.Name = "col_descricao";
            this.col_descricao.ReadOnly = true;
            // 
            // col_empresa_id
            // 
            this.col_empresa_id.HeaderText = "EmpresaId";
            this.col_empresa_id.Name = "col_empresa_id";
            this.col_empresa_id.ReadOnly = true;
            this.col_empresa_id.Visible = false;
            // 
            // txtDescricao
            // 
            this.txtDescricao.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescricao.Location = new System.Drawing.Point(11, 28);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(400, 20);
            this.txtDescricao.TabIndex = 4;
            this.txtDescricao.TrocaBackColorRecebendoFoco = false;
            // 
            // col_cartao_id
            // 
            this.col_cartao_id.HeaderText = "Id";
            this.col_cartao_id.Name = "col_cartao_id";
            this.col_cartao_id.ReadOnly = true;
            this.col_cartao_id.Visible = false;
            // 
            // dgvCartoes
            // 
            this.dgvCartoes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCartoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCartoes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_cartao_id,
            this.col_empresa_id,
            this.col_descricao,
            this.col_tipo_cartao,
            this.col_credenciadora_cartao_id,
            this.col_ativo});
            this.dgvCartoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCartoes.Location = new System.Drawing.Point(0, 148);
            this.dgvCartoes.Name = "dgvCartoes";
            this.dgvCartoes.RowHeadersVisible = false;
            this.dgvCartoes.Size = new System.Drawing.Size(529, 216);
            this.dgvCartoes.TabIndex = 14;
            this.dgvCartoes.SelectionChanged += new System.EventHandler(this.dgvCartoes_SelectionChanged);
            // 
            // col_credenciadora_cartao_id
            // 
            this.col_credenciadora_cartao_id.HeaderText = "CredenciadoraCartaoId";
            this.col_credenciadora_cartao_id.Name = "col_credenciadora_cartao_id";
            this.col_credenciadora_cartao_id.ReadOnly = true;
            this.col_credenciadora_cartao_id.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtDescricao);
            this.panel1.Controls.Add(this.txtCartaoId);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtEmpresaId);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbCredenciadoraCartao);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbTipoCartao);
            this.panel1.Controls.Add(this.ckbAtivo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(529, 148);
            this.panel1.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Credenciadora";
            // 
            // txtEmpresaId
            // 
            this.txtEmpresaId.Enabled = false;
            this.txtEmpresaId.Location = new System.Drawing.Point(443, 114);
            this.txtEmpresaId.Name = "txtEmpresaId";
            this.txtEmpresaId.Size = new System.Drawing.Size(20, 20);
            this.txtEmpresaId.TabIndex = 1;
            this.txtEmpresaId.TrocaBackColorRecebendoFoco = false;
            this.txtEmpresaId.Value = 0;
            this.txtEmpresaId.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(414, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Tipo Cartão";
            // 
            // cmbCredenciadoraCartao
            // 
            this.cmbCredenciadoraCartao.FormattingEnabled = true;
            this.cmbCredenciadoraCartao.Location = new System.Drawing.Point(11, 79);
            this.cmbCredenciadoraCartao.Name = "cmbCredenciadoraCartao";
            this.cmbCredenciadoraCartao.Size = new System.Drawing.Size(508, 21);
            this.cmbCredenciadoraCartao.TabIndex = 2;
            this.cmbCredenciadoraCartao.TrocaBackColorRecebendoFoco = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Descrição";
            // 
            // cmbTipoCartao
            // 
            this.cmbTipoCartao.FormattingEnabled = true;
            this.cmbTipoCartao.Location = new System.Drawing.Point(417, 27);
            this.cmbTipoCartao.Name = "cmbTipoCartao";
            this.cmbTipoCartao.Size = new System.Drawing.Size(102, 21);
            this.cmbTipoCartao.TabIndex = 3;
            this.cmbTipoCartao.TrocaBackColorRecebendoFoco = false;
            // 
            // ckbAtivo
            // 
            this.ckbAtivo.AutoSize = true;
            this.ckbAtivo.Location = new System.Drawing.Point(469, 117);
            this.ckbAtivo.Name = "ckbAtivo";
            this.ckbAtivo.Size = new System.Drawing.Size(50, 17);
            this.ckbAtivo.TabIndex = 5;
            this.ckbAtivo.Text = "Ativo";
            this.ckbAtivo.UseVisualStyleBackColor = true;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(365, 21);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // panel
            // 
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.btnCancelar);
            this.panel.Controls.Add(this.btnSalvar);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(0, 364);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(529, 56);
            this.panel.TabIndex = 12;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(446, 21);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmCartao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 420);
            this.Controls.Add(this.dgvCartoes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCartao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cartão Crédito e Débito";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCartoes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SisPrimeComponentes.SisTextBoxNumeric txtCartaoId;
        private SisPrimeComponentes.SisTextBox txtDescricao;
        private SisPrimeComponentes.SisTextBoxNumeric txtEmpresaId;
        private SisPrimeComponentes.SisComboBox cmbCredenciadoraCartao;
        private SisPrimeComponentes.SisComboBox cmbTipoCartao;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.CheckBox ckbAtivo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_credenciadora_cartao_id;
        private System.Windows.Forms.DataGridView dgvCartoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_cartao_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_empresa_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tipo_cartao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ativo;
    }
}
