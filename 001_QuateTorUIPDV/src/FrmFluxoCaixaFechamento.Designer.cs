namespace QuateTor.UI.PDV
{
    partial class FrmFluxoCaixaFechamento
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFluxoCaixaFechamento));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvFluxo = new System.Windows.Forms.DataGridView();
            this.col_id_fluxo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_data_hora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor_fluxo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDescricao2 = new System.Windows.Forms.Label();
            this.lblDataHora = new System.Windows.Forms.Label();
            this.lblPDV = new System.Windows.Forms.Label();
            this.lblOperador = new System.Windows.Forms.Label();
            this.lblDescricao1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dgvFechamentos = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_sum_venda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_sum_cancelada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Suprimentos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_sum_sangria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_vl_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_vl_conferido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_vl_diferenca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFluxo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFechamentos)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFluxo
            // 
            this.dgvFluxo.AllowUserToAddRows = false;
            this.dgvFluxo.BackgroundColor = System.Drawing.Color.White;
            this.dgvFluxo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFluxo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFluxo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFluxo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFluxo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFluxo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_id_fluxo,
            this.col_data_hora,
            this.col_desc,
            this.col_tipo,
            this.col_valor_fluxo});
            this.dgvFluxo.Enabled = false;
            this.dgvFluxo.Location = new System.Drawing.Point(30, 149);
            this.dgvFluxo.MultiSelect = false;
            this.dgvFluxo.Name = "dgvFluxo";
            this.dgvFluxo.ReadOnly = true;
            this.dgvFluxo.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvFluxo.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFluxo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFluxo.Size = new System.Drawing.Size(739, 154);
            this.dgvFluxo.TabIndex = 141;
            // 
            // col_id_fluxo
            // 
            this.col_id_fluxo.HeaderText = "Id";
            this.col_id_fluxo.Name = "col_id_fluxo";
            this.col_id_fluxo.ReadOnly = true;
            this.col_id_fluxo.Visible = false;
            // 
            // col_data_hora
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.col_data_hora.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_data_hora.FillWeight = 160F;
            this.col_data_hora.HeaderText = "Data Hora";
            this.col_data_hora.Name = "col_data_hora";
            this.col_data_hora.ReadOnly = true;
            this.col_data_hora.Width = 160;
            // 
            // col_desc
            // 
            this.col_desc.FillWeight = 200F;
            this.col_desc.HeaderText = "Fluxos";
            this.col_desc.Name = "col_desc";
            this.col_desc.ReadOnly = true;
            this.col_desc.Width = 193;
            // 
            // col_tipo
            // 
            this.col_tipo.FillWeight = 130F;
            this.col_tipo.HeaderText = "Tipo";
            this.col_tipo.Name = "col_tipo";
            this.col_tipo.ReadOnly = true;
            this.col_tipo.Width = 125;
            // 
            // col_valor_fluxo
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DarkGreen;
            dataGridViewCellStyle4.Format = "N";
            this.col_valor_fluxo.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_valor_fluxo.HeaderText = "Valor";
            this.col_valor_fluxo.Name = "col_valor_fluxo";
            this.col_valor_fluxo.ReadOnly = true;
            this.col_valor_fluxo.Width = 96;
            // 
            // lblDescricao2
            // 
            this.lblDescricao2.BackColor = System.Drawing.Color.White;
            this.lblDescricao2.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblDescricao2.Location = new System.Drawing.Point(30, 87);
            this.lblDescricao2.Name = "lblDescricao2";
            this.lblDescricao2.Size = new System.Drawing.Size(743, 32);
            this.lblDescricao2.TabIndex = 140;
            // 
            // lblDataHora
            // 
            this.lblDataHora.AutoSize = true;
            this.lblDataHora.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataHora.Location = new System.Drawing.Point(291, 543);
            this.lblDataHora.Name = "lblDataHora";
            this.lblDataHora.Size = new System.Drawing.Size(117, 28);
            this.lblDataHora.TabIndex = 138;
            this.lblDataHora.Text = "Data / Hora";
            // 
            // lblPDV
            // 
            this.lblPDV.AutoSize = true;
            this.lblPDV.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDV.Location = new System.Drawing.Point(558, 543);
            this.lblPDV.Name = "lblPDV";
            this.lblPDV.Size = new System.Drawing.Size(51, 28);
            this.lblPDV.TabIndex = 137;
            this.lblPDV.Text = "PDV";
            // 
            // lblOperador
            // 
            this.lblOperador.AutoSize = true;
            this.lblOperador.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperador.Location = new System.Drawing.Point(33, 543);
            this.lblOperador.Name = "lblOperador";
            this.lblOperador.Size = new System.Drawing.Size(98, 28);
            this.lblOperador.TabIndex = 136;
            this.lblOperador.Text = "Operador";
            // 
            // lblDescricao1
            // 
            this.lblDescricao1.BackColor = System.Drawing.Color.White;
            this.lblDescricao1.Font = new System.Drawing.Font("Segoe UI Semibold", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new System.Drawing.Point(31, 53);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new System.Drawing.Size(742, 34);
            this.lblDescricao1.TabIndex = 139;
            this.lblDescricao1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(798, 597);
            this.pictureBox1.TabIndex = 144;
            this.pictureBox1.TabStop = false;
            // 
            // dgvFechamentos
            // 
            this.dgvFechamentos.AllowUserToAddRows = false;
            this.dgvFechamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFechamentos.BackgroundColor = System.Drawing.Color.White;
            this.dgvFechamentos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFechamentos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvFechamentos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFechamentos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvFechamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFechamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.col_sum_venda,
            this.col_sum_cancelada,
            this.Suprimentos,
            this.col_sum_sangria,
            this.col_vl_total,
            this.col_vl_conferido,
            this.col_vl_diferenca});
            this.dgvFechamentos.Location = new System.Drawing.Point(32, 333);
            this.dgvFechamentos.Name = "dgvFechamentos";
            this.dgvFechamentos.RowHeadersVisible = false;
            this.dgvFechamentos.Size = new System.Drawing.Size(737, 159);
            this.dgvFechamentos.TabIndex = 145;
            this.dgvFechamentos.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPagFluxosTotais_CellValidated);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Id";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 10F);
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn4.FillWeight = 160F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Forma Pagamentos";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // col_sum_venda
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.col_sum_venda.DefaultCellStyle = dataGridViewCellStyle7;
            this.col_sum_venda.FillWeight = 95F;
            this.col_sum_venda.HeaderText = "Vendas";
            this.col_sum_venda.Name = "col_sum_venda";
            this.col_sum_venda.ReadOnly = true;
            // 
            // col_sum_cancelada
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle8.Format = "N2";
            this.col_sum_cancelada.DefaultCellStyle = dataGridViewCellStyle8;
            this.col_sum_cancelada.FillWeight = 80F;
            this.col_sum_cancelada.HeaderText = "Canceladas";
            this.col_sum_cancelada.Name = "col_sum_cancelada";
            this.col_sum_cancelada.ReadOnly = true;
            // 
            // Suprimentos
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.Suprimentos.DefaultCellStyle = dataGridViewCellStyle9;
            this.Suprimentos.FillWeight = 80F;
            this.Suprimentos.HeaderText = "Suprimentos";
            this.Suprimentos.Name = "Suprimentos";
            this.Suprimentos.ReadOnly = true;
            // 
            // col_sum_sangria
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.col_sum_sangria.DefaultCellStyle = dataGridViewCellStyle10;
            this.col_sum_sangria.FillWeight = 65F;
            this.col_sum_sangria.HeaderText = "Sangrias";
            this.col_sum_sangria.Name = "col_sum_sangria";
            this.col_sum_sangria.ReadOnly = true;
            // 
            // col_vl_total
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.DarkGreen;
            dataGridViewCellStyle11.Format = "N2";
            this.col_vl_total.DefaultCellStyle = dataGridViewCellStyle11;
            this.col_vl_total.FillWeight = 90F;
            this.col_vl_total.HeaderText = "Valor Total";
            this.col_vl_total.Name = "col_vl_total";
            this.col_vl_total.ReadOnly = true;
            // 
            // col_vl_conferido
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.col_vl_conferido.DefaultCellStyle = dataGridViewCellStyle12;
            this.col_vl_conferido.FillWeight = 90F;
            this.col_vl_conferido.HeaderText = "Valor Conferido";
            this.col_vl_conferido.Name = "col_vl_conferido";
            // 
            // col_vl_diferenca
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.col_vl_diferenca.DefaultCellStyle = dataGridViewCellStyle13;
            this.col_vl_diferenca.FillWeight = 90F;
            this.col_vl_diferenca.HeaderText = "Valor Diferença";
            this.col_vl_diferenca.Name = "col_vl_diferenca";
            this.col_vl_diferenca.ReadOnly = true;
            // 
            // FrmFluxoCaixaFechamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 597);
            this.Controls.Add(this.dgvFechamentos);
            this.Controls.Add(this.dgvFluxo);
            this.Controls.Add(this.lblDescricao2);
            this.Controls.Add(this.lblDataHora);
            this.Controls.Add(this.lblPDV);
            this.Controls.Add(this.lblOperador);
            this.Controls.Add(this.lblDescricao1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmFluxoCaixaFechamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFluxoCaixaFechamento";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFluxoCaixaFechamento_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFluxo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFechamentos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvFluxo;
        public System.Windows.Forms.Label lblDescricao2;
        private System.Windows.Forms.Label lblDataHora;
        private System.Windows.Forms.Label lblPDV;
        private System.Windows.Forms.Label lblOperador;
        public System.Windows.Forms.Label lblDescricao1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView dgvFechamentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sum_venda;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sum_cancelada;
        private System.Windows.Forms.DataGridViewTextBoxColumn Suprimentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sum_sangria;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vl_total;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vl_conferido;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vl_diferenca;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_fluxo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_data_hora;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_desc;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_fluxo;
    }
}
