namespace QuateTor.UI.PDV
{
    partial class FrmPagamento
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPagamento));
            this.dgvPagamentosEfetuados = new System.Windows.Forms.DataGridView();
            this.col_id_pagamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_id_forma_pagto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_desc_forma_pgto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor_pago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblFormaPagamentoDescricao = new System.Windows.Forms.Label();
            this.txtValorPago = new SelbeMexComponentes.SisTextBoxDecimal();
            this.lblValorVenda = new System.Windows.Forms.Label();
            this.ptxPagamento = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ltbFormasPgto = new System.Windows.Forms.ListBox();
            this.lblDescricao1 = new System.Windows.Forms.Label();
            this.txtFormaPagamentoId = new SelbeMexComponentes.SisTextBoxNumeric();
            this.lblTroco = new System.Windows.Forms.Label();
            this.lblDescricao2 = new System.Windows.Forms.Label();
            this.lblRestante = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDesconto = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentosEfetuados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptxPagamento)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPagamentosEfetuados
            // 
            this.dgvPagamentosEfetuados.AllowUserToAddRows = false;
            this.dgvPagamentosEfetuados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPagamentosEfetuados.BackgroundColor = System.Drawing.Color.White;
            this.dgvPagamentosEfetuados.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPagamentosEfetuados.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvPagamentosEfetuados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamentosEfetuados.ColumnHeadersVisible = false;
            this.dgvPagamentosEfetuados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_id_pagamento,
            this.col_id_forma_pagto,
            this.col_desc_forma_pgto,
            this.col_valor_pago});
            this.dgvPagamentosEfetuados.Enabled = false;
            this.dgvPagamentosEfetuados.GridColor = System.Drawing.Color.White;
            this.dgvPagamentosEfetuados.Location = new System.Drawing.Point(379, 360);
            this.dgvPagamentosEfetuados.MultiSelect = false;
            this.dgvPagamentosEfetuados.Name = "dgvPagamentosEfetuados";
            this.dgvPagamentosEfetuados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPagamentosEfetuados.RowHeadersVisible = false;
            this.dgvPagamentosEfetuados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagamentosEfetuados.Size = new System.Drawing.Size(389, 141);
            this.dgvPagamentosEfetuados.TabIndex = 129;
            this.dgvPagamentosEfetuados.TabStop = false;
            this.dgvPagamentosEfetuados.SelectionChanged += new System.EventHandler(this.dgvPagamentosEfetuados_SelectionChanged);
            this.dgvPagamentosEfetuados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPagamentosEfetuados_KeyDown);
            // 
            // col_id_pagamento
            // 
            this.col_id_pagamento.HeaderText = "id_pagamento";
            this.col_id_pagamento.Name = "col_id_pagamento";
            this.col_id_pagamento.ReadOnly = true;
            this.col_id_pagamento.Visible = false;
            // 
            // col_id_forma_pagto
            // 
            this.col_id_forma_pagto.HeaderText = "id_forma_pgto";
            this.col_id_forma_pagto.Name = "col_id_forma_pagto";
            this.col_id_forma_pagto.ReadOnly = true;
            this.col_id_forma_pagto.Visible = false;
            // 
            // col_desc_forma_pgto
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.col_desc_forma_pgto.DefaultCellStyle = dataGridViewCellStyle1;
            this.col_desc_forma_pgto.FillWeight = 250F;
            this.col_desc_forma_pgto.HeaderText = "Descrição";
            this.col_desc_forma_pgto.Name = "col_desc_forma_pgto";
            this.col_desc_forma_pgto.ReadOnly = true;
            // 
            // col_valor_pago
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DarkGreen;
            dataGridViewCellStyle2.Format = "C";
            this.col_valor_pago.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_valor_pago.HeaderText = "Valor Pago";
            this.col_valor_pago.Name = "col_valor_pago";
            this.col_valor_pago.ReadOnly = true;
            // 
            // lblFormaPagamentoDescricao
            // 
            this.lblFormaPagamentoDescricao.Font = new System.Drawing.Font("Segoe UI", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormaPagamentoDescricao.Location = new System.Drawing.Point(456, 167);
            this.lblFormaPagamentoDescricao.Name = "lblFormaPagamentoDescricao";
            this.lblFormaPagamentoDescricao.Size = new System.Drawing.Size(313, 45);
            this.lblFormaPagamentoDescricao.TabIndex = 128;
            this.lblFormaPagamentoDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtValorPago
            // 
            this.txtValorPago.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValorPago.CasasDecimais = ((short)(2));
            this.txtValorPago.Enabled = false;
            this.txtValorPago.Font = new System.Drawing.Font("Britannic Bold", 38F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorPago.ForeColor = System.Drawing.Color.DarkGreen;
            this.txtValorPago.Location = new System.Drawing.Point(379, 257);
            this.txtValorPago.Name = "txtValorPago";
            this.txtValorPago.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtValorPago.Size = new System.Drawing.Size(389, 57);
            this.txtValorPago.TabIndex = 126;
            this.txtValorPago.TrocaBackColorRecebendoFoco = false;
            this.txtValorPago.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtValorPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValorPago_KeyDown);
            // 
            // lblValorVenda
            // 
            this.lblValorVenda.BackColor = System.Drawing.Color.Transparent;
            this.lblValorVenda.Font = new System.Drawing.Font("Times New Roman", 31F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValorVenda.ForeColor = System.Drawing.Color.Red;
            this.lblValorVenda.Location = new System.Drawing.Point(36, 165);
            this.lblValorVenda.Name = "lblValorVenda";
            this.lblValorVenda.Size = new System.Drawing.Size(291, 46);
            this.lblValorVenda.TabIndex = 127;
            this.lblValorVenda.Text = "R$ 0,00";
            this.lblValorVenda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ptxPagamento
            // 
            this.ptxPagamento.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ptxPagamento.BackColor = System.Drawing.Color.Transparent;
            this.ptxPagamento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptxPagamento.Image = ((System.Drawing.Image)(resources.GetObject("ptxPagamento.Image")));
            this.ptxPagamento.Location = new System.Drawing.Point(2, 2);
            this.ptxPagamento.Name = "ptxPagamento";
            this.ptxPagamento.Size = new System.Drawing.Size(801, 602);
            this.ptxPagamento.TabIndex = 124;
            this.ptxPagamento.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(35, 572);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 15);
            this.label1.TabIndex = 135;
            this.label1.Text = "F6 - Excluir 1 Pgto";
            // 
            // ltbFormasPgto
            // 
            this.ltbFormasPgto.BackColor = System.Drawing.Color.White;
            this.ltbFormasPgto.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ltbFormasPgto.Enabled = false;
            this.ltbFormasPgto.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ltbFormasPgto.FormattingEnabled = true;
            this.ltbFormasPgto.ItemHeight = 25;
            this.ltbFormasPgto.Location = new System.Drawing.Point(36, 275);
            this.ltbFormasPgto.Name = "ltbFormasPgto";
            this.ltbFormasPgto.Size = new System.Drawing.Size(295, 250);
            this.ltbFormasPgto.TabIndex = 134;
            // 
            // lblDescricao1
            // 
            this.lblDescricao1.BackColor = System.Drawing.Color.Transparent;
            this.lblDescricao1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new System.Drawing.Point(38, 59);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new System.Drawing.Size(730, 34);
            this.lblDescricao1.TabIndex = 131;
            this.lblDescricao1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFormaPagamentoId
            // 
            this.txtFormaPagamentoId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFormaPagamentoId.Enabled = false;
            this.txtFormaPagamentoId.Font = new System.Drawing.Font("Britannic Bold", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFormaPagamentoId.Location = new System.Drawing.Point(379, 171);
            this.txtFormaPagamentoId.MaxLength = 2;
            this.txtFormaPagamentoId.Name = "txtFormaPagamentoId";
            this.txtFormaPagamentoId.Size = new System.Drawing.Size(51, 37);
            this.txtFormaPagamentoId.TabIndex = 125;
            this.txtFormaPagamentoId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFormaPagamentoId.TrocaBackColorRecebendoFoco = false;
            this.txtFormaPagamentoId.Value = 0;
            this.txtFormaPagamentoId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFormaPagamentoId_KeyDown);
            // 
            // lblTroco
            // 
            this.lblTroco.Font = new System.Drawing.Font("Times New Roman", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTroco.ForeColor = System.Drawing.Color.Red;
            this.lblTroco.Location = new System.Drawing.Point(585, 545);
            this.lblTroco.Name = "lblTroco";
            this.lblTroco.Size = new System.Drawing.Size(183, 43);
            this.lblTroco.TabIndex = 133;
            this.lblTroco.Text = "R$ 0,00";
            this.lblTroco.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescricao2
            // 
            this.lblDescricao2.BackColor = System.Drawing.Color.Transparent;
            this.lblDescricao2.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao2.Location = new System.Drawing.Point(38, 93);
            this.lblDescricao2.Name = "lblDescricao2";
            this.lblDescricao2.Size = new System.Drawing.Size(730, 32);
            this.lblDescricao2.TabIndex = 132;
            // 
            // lblRestante
            // 
            this.lblRestante.Font = new System.Drawing.Font("Times New Roman", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestante.ForeColor = System.Drawing.Color.Sienna;
            this.lblRestante.Location = new System.Drawing.Point(374, 545);
            this.lblRestante.Name = "lblRestante";
            this.lblRestante.Size = new System.Drawing.Size(183, 43);
            this.lblRestante.TabIndex = 130;
            this.lblRestante.Text = "R$ 0,00";
            this.lblRestante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(35, 552);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 15);
            this.label2.TabIndex = 136;
            this.label2.Text = "F5 - Excluir Todos Pagtos";
            // 
            // lblDesconto
            // 
            this.lblDesconto.BackColor = System.Drawing.Color.Transparent;
            this.lblDesconto.Font = new System.Drawing.Font("Times New Roman", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesconto.ForeColor = System.Drawing.Color.Navy;
            this.lblDesconto.Location = new System.Drawing.Point(43, 213);
            this.lblDesconto.Name = "lblDesconto";
            this.lblDesconto.Size = new System.Drawing.Size(281, 22);
            this.lblDesconto.TabIndex = 137;
            this.lblDesconto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(194, 552);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 15);
            this.label3.TabIndex = 138;
            this.label3.Text = "F7 - Desconto";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(194, 572);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 15);
            this.label4.TabIndex = 139;
            this.label4.Text = "F8 - Excluir Desconto";
            // 
            // FrmPagamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 606);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblDesconto);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvPagamentosEfetuados);
            this.Controls.Add(this.lblFormaPagamentoDescricao);
            this.Controls.Add(this.txtValorPago);
            this.Controls.Add(this.lblValorVenda);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ltbFormasPgto);
            this.Controls.Add(this.lblDescricao1);
            this.Controls.Add(this.txtFormaPagamentoId);
            this.Controls.Add(this.lblTroco);
            this.Controls.Add(this.lblDescricao2);
            this.Controls.Add(this.lblRestante);
            this.Controls.Add(this.ptxPagamento);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPagamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmPagamento";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPagamento_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentosEfetuados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptxPagamento)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvPagamentosEfetuados;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_pagamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_forma_pagto;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_desc_forma_pgto;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_pago;
        private System.Windows.Forms.Label lblFormaPagamentoDescricao;
        private SelbeMexComponentes.SisTextBoxDecimal txtValorPago;
        private System.Windows.Forms.Label lblValorVenda;
        private System.Windows.Forms.PictureBox ptxPagamento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox ltbFormasPgto;
        public System.Windows.Forms.Label lblDescricao1;
        private SelbeMexComponentes.SisTextBoxNumeric txtFormaPagamentoId;
        private System.Windows.Forms.Label lblTroco;
        public System.Windows.Forms.Label lblDescricao2;
        private System.Windows.Forms.Label lblRestante;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDesconto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
