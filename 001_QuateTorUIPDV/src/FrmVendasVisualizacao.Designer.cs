namespace QuateTor.UI.PDV
{
    partial class FrmVendasVisualizacao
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvItens = new System.Windows.Forms.DataGridView();
            this.txtInfoVenda = new System.Windows.Forms.RichTextBox();
            this.txtInfoPagamentos = new System.Windows.Forms.RichTextBox();
            this.col_excluir_item = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_valor_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_desconto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_vl_unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_uni_med = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_venda_item_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvItens
            // 
            this.dgvItens.AllowUserToAddRows = false;
            this.dgvItens.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvItens.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItens.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvItens.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI Semibold", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItens.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_venda_item_id,
            this.col_seq,
            this.col_codigo,
            this.col_descricao,
            this.col_uni_med,
            this.col_quantidade,
            this.col_vl_unit,
            this.col_desconto,
            this.col_valor_total,
            this.col_excluir_item});
            this.dgvItens.Location = new System.Drawing.Point(25, 260);
            this.dgvItens.MultiSelect = false;
            this.dgvItens.Name = "dgvItens";
            this.dgvItens.ReadOnly = true;
            this.dgvItens.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvItens.RowHeadersVisible = false;
            this.dgvItens.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItens.ShowEditingIcon = false;
            this.dgvItens.ShowRowErrors = false;
            this.dgvItens.Size = new System.Drawing.Size(744, 284);
            this.dgvItens.TabIndex = 0;
            this.dgvItens.TabStop = false;
            // 
            // txtInfoVenda
            // 
            this.txtInfoVenda.BackColor = System.Drawing.SystemColors.Window;
            this.txtInfoVenda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfoVenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoVenda.Location = new System.Drawing.Point(25, 27);
            this.txtInfoVenda.Name = "txtInfoVenda";
            this.txtInfoVenda.ReadOnly = true;
            this.txtInfoVenda.Size = new System.Drawing.Size(445, 214);
            this.txtInfoVenda.TabIndex = 1;
            this.txtInfoVenda.TabStop = false;
            this.txtInfoVenda.Text = "";
            // 
            // txtInfoPagamentos
            // 
            this.txtInfoPagamentos.BackColor = System.Drawing.SystemColors.Window;
            this.txtInfoPagamentos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfoPagamentos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoPagamentos.Location = new System.Drawing.Point(476, 27);
            this.txtInfoPagamentos.Name = "txtInfoPagamentos";
            this.txtInfoPagamentos.ReadOnly = true;
            this.txtInfoPagamentos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtInfoPagamentos.Size = new System.Drawing.Size(293, 214);
            this.txtInfoPagamentos.TabIndex = 2;
            this.txtInfoPagamentos.TabStop = false;
            this.txtInfoPagamentos.Text = "";
            // 
            // col_excluir_item
            // 
            this.col_excluir_item.FillWeight = 30F;
            this.col_excluir_item.HeaderText = "";
            this.col_excluir_item.Name = "col_excluir_item";
            this.col_excluir_item.ReadOnly = true;
            this.col_excluir_item.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_excluir_item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_excluir_item.Visible = false;
            // 
            // col_valor_total
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = "0,00";
            this.col_valor_total.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_valor_total.FillWeight = 85F;
            this.col_valor_total.HeaderText = "VAL. TOTAL";
            this.col_valor_total.Name = "col_valor_total";
            this.col_valor_total.ReadOnly = true;
            this.col_valor_total.Width = 90;
            // 
            // col_desconto
            // 
            this.col_desconto.FillWeight = 70F;
            this.col_desconto.HeaderText = "DESC.";
            this.col_desconto.Name = "col_desconto";
            this.col_desconto.ReadOnly = true;
            this.col_desconto.Width = 74;
            // 
            // col_vl_unit
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0,00";
            this.col_vl_unit.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_vl_unit.FillWeight = 70F;
            this.col_vl_unit.HeaderText = "UNIT.";
            this.col_vl_unit.Name = "col_vl_unit";
            this.col_vl_unit.ReadOnly = true;
            this.col_vl_unit.Width = 73;
            // 
            // col_quantidade
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N4";
            dataGridViewCellStyle4.NullValue = "0,00";
            this.col_quantidade.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_quantidade.FillWeight = 50F;
            this.col_quantidade.HeaderText = "QUANT.";
            this.col_quantidade.Name = "col_quantidade";
            this.col_quantidade.ReadOnly = true;
            this.col_quantidade.Width = 53;
            // 
            // col_uni_med
            // 
            this.col_uni_med.FillWeight = 50F;
            this.col_uni_med.HeaderText = "UNID.";
            this.col_uni_med.Name = "col_uni_med";
            this.col_uni_med.ReadOnly = true;
            this.col_uni_med.Width = 53;
            // 
            // col_descricao
            // 
            this.col_descricao.FillWeight = 250F;
            this.col_descricao.HeaderText = "PRODUTO";
            this.col_descricao.Name = "col_descricao";
            this.col_descricao.ReadOnly = true;
            this.col_descricao.Width = 264;
            // 
            // col_codigo
            // 
            this.col_codigo.FillWeight = 95F;
            this.col_codigo.HeaderText = "CÓDIGO";
            this.col_codigo.Name = "col_codigo";
            this.col_codigo.ReadOnly = true;
            // 
            // col_seq
            // 
            this.col_seq.FillWeight = 35F;
            this.col_seq.HeaderText = "SEQ.";
            this.col_seq.Name = "col_seq";
            this.col_seq.ReadOnly = true;
            this.col_seq.Width = 37;
            // 
            // col_venda_item_id
            // 
            this.col_venda_item_id.HeaderText = "Venda Item Id";
            this.col_venda_item_id.Name = "col_venda_item_id";
            this.col_venda_item_id.ReadOnly = true;
            this.col_venda_item_id.Visible = false;
            // 
            // FrmVendasVisualizacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 598);
            this.ControlBox = false;
            this.Controls.Add(this.txtInfoPagamentos);
            this.Controls.Add(this.txtInfoVenda);
            this.Controls.Add(this.dgvItens);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmVendasVisualizacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmVendasVisualizacao_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItens)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.DataGridView dgvItens;
        private System.Windows.Forms.RichTextBox txtInfoVenda;
        private System.Windows.Forms.RichTextBox txtInfoPagamentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_venda_item_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_seq;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_uni_med;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_quantidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_vl_unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_desconto;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_total;
        private System.Windows.Forms.DataGridViewImageColumn col_excluir_item;

    }
}
