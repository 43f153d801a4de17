namespace QuateTor.UI.PDV
{
    partial class FrmVendasNaoFinalizadas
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvVendas = new System.Windows.Forms.DataGridView();
            this.col_venda_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_numero_pdv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_data_emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_cpf_cnpj_dest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor_total_venda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDescricao1 = new System.Windows.Forms.Label();
            this.lblDescricao2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvVendas
            // 
            this.dgvVendas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVendas.BackgroundColor = System.Drawing.Color.White;
            this.dgvVendas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvVendas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVendas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVendas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVendas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_venda_id,
            this.col_numero_pdv,
            this.col_data_emissao,
            this.col_status,
            this.col_cpf_cnpj_dest,
            this.col_valor_total_venda});
            this.dgvVendas.Location = new System.Drawing.Point(12, 255);
            this.dgvVendas.Name = "dgvVendas";
            this.dgvVendas.RowHeadersVisible = false;
            this.dgvVendas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVendas.Size = new System.Drawing.Size(776, 210);
            this.dgvVendas.TabIndex = 154;
            // 
            // col_venda_id
            // 
            this.col_venda_id.HeaderText = "Id";
            this.col_venda_id.Name = "col_venda_id";
            this.col_venda_id.ReadOnly = true;
            this.col_venda_id.Visible = false;
            // 
            // col_numero_pdv
            // 
            this.col_numero_pdv.HeaderText = "Numero PDV";
            this.col_numero_pdv.Name = "col_numero_pdv";
            this.col_numero_pdv.ReadOnly = true;
            this.col_numero_pdv.Visible = false;
            // 
            // col_data_emissao
            // 
            this.col_data_emissao.HeaderText = "Emissão";
            this.col_data_emissao.Name = "col_data_emissao";
            this.col_data_emissao.ReadOnly = true;
            // 
            // col_status
            // 
            this.col_status.HeaderText = "Status";
            this.col_status.Name = "col_status";
            this.col_status.ReadOnly = true;
            // 
            // col_cpf_cnpj_dest
            // 
            this.col_cpf_cnpj_dest.HeaderText = "Destinatário";
            this.col_cpf_cnpj_dest.Name = "col_cpf_cnpj_dest";
            this.col_cpf_cnpj_dest.ReadOnly = true;
            // 
            // col_valor_total_venda
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C";
            this.col_valor_total_venda.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_valor_total_venda.HeaderText = "Valor";
            this.col_valor_total_venda.Name = "col_valor_total_venda";
            this.col_valor_total_venda.ReadOnly = true;
            // 
            // lblDescricao1
            // 
            this.lblDescricao1.BackColor = System.Drawing.Color.White;
            this.lblDescricao1.Font = new System.Drawing.Font("Britannic Bold", 20F);
            this.lblDescricao1.Location = new System.Drawing.Point(12, 68);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new System.Drawing.Size(776, 34);
            this.lblDescricao1.TabIndex = 155;
            this.lblDescricao1.Text = "sdasdas";
            this.lblDescricao1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricao2
            // 
            this.lblDescricao2.BackColor = System.Drawing.Color.White;
            this.lblDescricao2.Font = new System.Drawing.Font("Britannic Bold", 20F);
            this.lblDescricao2.Location = new System.Drawing.Point(12, 102);
            this.lblDescricao2.Name = "lblDescricao2";
            this.lblDescricao2.Size = new System.Drawing.Size(776, 32);
            this.lblDescricao2.TabIndex = 156;
            this.lblDescricao2.Text = "sdasdas";
            // 
            // FrmVendasNaoFinalizadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 532);
            this.Controls.Add(this.dgvVendas);
            this.Controls.Add(this.lblDescricao1);
            this.Controls.Add(this.lblDescricao2);
            this.Name = "FrmVendasNaoFinalizadas";
            this.Text = "FrmVendasNaoFinalizadas";
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvVendas;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_venda_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_numero_pdv;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_data_emissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_cpf_cnpj_dest;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_total_venda;
        public System.Windows.Forms.Label lblDescricao1;
        public System.Windows.Forms.Label lblDescricao2;
    }
}
