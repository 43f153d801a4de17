namespace QuateTor.UI.PDV
{
    partial class FrmLogImportacao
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
            this.dgvRegistros = new System.Windows.Forms.DataGridView();
            this.col_sequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_grupo_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_empresa_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_erro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnXlsx = new System.Windows.Forms.Button();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRegistros
            // 
            this.dgvRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegistros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_sequencia,
            this.col_tabela,
            this.col_codigo,
            this.col_grupo_id,
            this.col_empresa_id,
            this.col_descricao,
            this.col_erro});
            this.dgvRegistros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRegistros.Location = new System.Drawing.Point(0, 51);
            this.dgvRegistros.Name = "dgvRegistros";
            this.dgvRegistros.RowHeadersVisible = false;
            this.dgvRegistros.Size = new System.Drawing.Size(1009, 427);
            this.dgvRegistros.TabIndex = 6;
            // 
            // col_sequencia
            // 
            this.col_sequencia.FillWeight = 65F;
            this.col_sequencia.HeaderText = "Sequência";
            this.col_sequencia.Name = "col_sequencia";
            this.col_sequencia.ReadOnly = true;
            this.col_sequencia.Width = 65;
            // 
            // col_tabela
            // 
            this.col_tabela.HeaderText = "Tabela";
            this.col_tabela.Name = "col_tabela";
            this.col_tabela.ReadOnly = true;
            // 
            // col_codigo
            // 
            this.col_codigo.HeaderText = "Código";
            this.col_codigo.Name = "col_codigo";
            this.col_codigo.ReadOnly = true;
            // 
            // col_grupo_id
            // 
            this.col_grupo_id.FillWeight = 60F;
            this.col_grupo_id.HeaderText = "Cod. Grupo";
            this.col_grupo_id.Name = "col_grupo_id";
            this.col_grupo_id.ReadOnly = true;
            this.col_grupo_id.Width = 60;
            // 
            // col_empresa_id
            // 
            this.col_empresa_id.FillWeight = 60F;
            this.col_empresa_id.HeaderText = "Cód. Empresa";
            this.col_empresa_id.Name = "col_empresa_id";
            this.col_empresa_id.ReadOnly = true;
            this.col_empresa_id.Width = 60;
            // 
            // col_descricao
            // 
            this.col_descricao.FillWeight = 300F;
            this.col_descricao.HeaderText = "Descrição";
            this.col_descricao.Name = "col_descricao";
            this.col_descricao.ReadOnly = true;
            this.col_descricao.Width = 300;
            // 
            // col_erro
            // 
            this.col_erro.FillWeight = 800F;
            this.col_erro.HeaderText = "Erro(s)";
            this.col_erro.Name = "col_erro";
            this.col_erro.ReadOnly = true;
            this.col_erro.Width = 800;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnXlsx);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1009, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Menu ";
            // 
            // btnXlsx
            // 
            this.btnXlsx.Location = new System.Drawing.Point(12, 19);
            this.btnXlsx.Name = "btnXlsx";
            this.btnXlsx.Size = new System.Drawing.Size(135, 24);
            this.btnXlsx.TabIndex = 1;
            this.btnXlsx.Text = "Exportar >> Excel";
            this.btnXlsx.UseVisualStyleBackColor = true;
            this.btnXlsx.Click += new System.EventHandler(this.btnXlsx_Click);
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.groupBox1);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(1009, 51);
            this.pnlMenu.TabIndex = 5;
            // 
            // progressBar
            // 
            this.progressBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Application;
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 478);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(1009, 23);
            this.progressBar.TabIndex = 4;
            // 
            // timer
            // 
            this.timer.Interval = 5000;
            // 
            // FrmLogImportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 501);
            this.Controls.Add(this.dgvRegistros);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.progressBar);
            this.Name = "FrmLogImportacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log de Erro de Importação";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvRegistros;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnXlsx;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Timer timer;
        public System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tabela;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_erro;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_empresa_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_grupo_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sequencia;
    }
}
