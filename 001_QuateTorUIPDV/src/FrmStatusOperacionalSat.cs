/*
 * Shows the operational status returned by a SAT status query in two borderless, disabled grids:
 * device, memory, certificate and date fields on the left, and network settings on the right. The
 * constructor stores the query result, builds the controls and fills both grids once. Dates pass
 * through DataHoraRetotno.ObterDataHoraRetono before being shown as text. Pressing Esc, or a call
 * to Fechar, closes the form.
 */
using QuateTor.Domain.Enums;
using QuateTor.Infra.Xml;
using QuateTor.Infra.Xml.XmlSat.ConsultarStatusOperacionais;
using System;
using System.Windows.Forms;

namespace QuateTor.UI.PDV
{
    public class FrmStatusOperacionalSat : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Query result read by VisualizarStatusOperacional; it is set before InitializeComponent
        /// and never replaced.
        /// </summary>
        ConsultarStatusOperacional _statusOperacional;
        public FrmStatusOperacionalSat(ConsultarStatusOperacional statusOperacional)
        {
            _statusOperacional = statusOperacional;

            InitializeComponent();

            VisualizarStatusOperacional();
        }
        /// <summary>
        /// Appends one description/value row to the left grid; IncluirNoGrid2 does the same for the
        /// right grid.
        /// </summary>
        private void IncluirNoGrid1(string descricao, string valor)
        {
            dgvStatus1.Rows.Add(new object[] { descricao, valor });
            dgvStatus1.AllowUserToAddRows = false;
        }
        private void IncluirNoGrid2(string descricao, string valor)
        {
            dgvStatus2.Rows.Add(new object[] { descricao, valor });
            dgvStatus2.AllowUserToAddRows = false;
        }
        /// <summary>
        /// Appends rows without clearing the grids, so a second call shows every field twice.
        /// </summary>
        public void VisualizarStatusOperacional()
        {
            IncluirNoGrid1("Mensagem:", _statusOperacional.Mensagem);
            IncluirNoGrid1("Data Atual:", DataHoraRetotno.ObterDataHoraRetono(_statusOperacional.DhAtual).ToString());
            IncluirNoGrid1("Memória Total:", _statusOperacional.MtTotal);
            IncluirNoGrid1("Memória Utilizada:", _statusOperacional.MtUsada);
            IncluirNoGrid1("Nivel da Bateria:", _statusOperacional.NivelBaterial);
            IncluirNoGrid1("Número Série:", _statusOperacional.NumeroSerie);
            IncluirNoGrid1("Número Sessão:", _statusOperacional.NumeroSessao);
            IncluirNoGrid1("Versão Layout:", _statusOperacional.VerLayout);
            IncluirNoGrid1("Versão Software Básico:", _statusOperacional.VerSb);
            IncluirNoGrid1("Data Emissão Certificado:", DataHoraRetotno.ObterDataHoraRetono(_statusOperacional.CertEmissao).ToString());
            IncluirNoGrid1("Data Vencimento Certificado:", DataHoraRetotno.ObterDataHoraRetono(_statusOperacional.CertVencimento).ToString());
            IncluirNoGrid1("Data Ultima Comunicação SEFAZ:",DataHoraRetotno.ObterDataHoraRetono(_statusOperacional.DhUltima).ToString());
            IncluirNoGrid1("Ultimo CFe SAT:", _statusOperacional.UltimoCfeSat);
            IncluirNoGrid1("Data CFe:", DataHoraRetotno.ObterDataHoraRetono(_statusOperacional.DhCfe).ToString());
            IncluirNoGrid1("Data Ultima Venda:", DataHoraRetotno.ObterDataHoraRetono(_statusOperacional.DhUltima).ToString());
            EnumStatusOperacionalSat estado;
            // The parse result is ignored: if EstadoOperacional matches no member name or number,
            // estado keeps the enum's default value 0, and that value's ToString is what appears
            // in the grid.
            Enum.TryParse<EnumStatusOperacionalSat>(_statusOperacional.EstadoOperacional, out estado);
            IncluirNoGrid1("Status Operacional:", estado.ToString());
            IncluirNoGrid2("Status Rede:", _statusOperacional.StatusLan);
            IncluirNoGrid2("Rede Tipo:", _statusOperacional.TipoLan.ToUpper());
            IncluirNoGrid2("Rede DNS1:", _statusOperacional.LanDns1);
            IncluirNoGrid2("Rede DNS2:", _statusOperacional.LanDns2);
            IncluirNoGrid2("Rede Gateway:", _statusOperacional.LanFw);
            IncluirNoGrid2("Rede IP:", _statusOperacional.LanIp);
            IncluirNoGrid2("Rede MAC:", _statusOperacional.LanMac);
            IncluirNoGrid2("Rede MASK:", _statusOperacional.LanMask);
            // Clearing the selection and making the selection colour transparent keeps any row
            // from looking highlighted.
            dgvStatus1.ClearSelection();
            dgvStatus1.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            dgvStatus2.ClearSelection();
            dgvStatus2.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// Public, so code outside the form can close it; the Esc handler also closes through here.
        /// </summary>
        public void Fechar()
        {
            this.Close();
        }
        private void FrmStatusOperacionalSat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Fechar();
        }
        #region Dispose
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatusOperacionalSat));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dgvStatus1 = new System.Windows.Forms.DataGridView();
            this.lblDescricao1 = new System.Windows.Forms.Label();
            this.dgvStatus2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatus2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(801, 599);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // dgvStatus1
            // 
            this.dgvStatus1.AllowUserToAddRows = false;
            this.dgvStatus1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStatus1.BackgroundColor = System.Drawing.Color.White;
            this.dgvStatus1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvStatus1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvStatus1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStatus1.ColumnHeadersVisible = false;
            this.dgvStatus1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_descricao,
            this.col_valor});
            this.dgvStatus1.Enabled = false;
            this.dgvStatus1.GridColor = System.Drawing.Color.White;
            this.dgvStatus1.Location = new System.Drawing.Point(35, 153);
            this.dgvStatus1.MultiSelect = false;
            this.dgvStatus1.Name = "dgvStatus1";
            this.dgvStatus1.ReadOnly = true;
            this.dgvStatus1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvStatus1.RowHeadersVisible = false;
            this.dgvStatus1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStatus1.Size = new System.Drawing.Size(475, 408);
            this.dgvStatus1.TabIndex = 146;
            this.dgvStatus1.TabStop = false;
            // 
            // lblDescricao1
            // 
            this.lblDescricao1.BackColor = System.Drawing.Color.White;
            this.lblDescricao1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new System.Drawing.Point(35, 74);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new System.Drawing.Size(729, 35);
            this.lblDescricao1.TabIndex = 145;
            this.lblDescricao1.Text = "[ESC] para fechar !";
            this.lblDescricao1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvStatus2
            // 
            this.dgvStatus2.AllowUserToAddRows = false;
            this.dgvStatus2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStatus2.BackgroundColor = System.Drawing.Color.White;
            this.dgvStatus2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvStatus2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvStatus2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStatus2.ColumnHeadersVisible = false;
            this.dgvStatus2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgvStatus2.Enabled = false;
            this.dgvStatus2.GridColor = System.Drawing.Color.White;
            this.dgvStatus2.Location = new System.Drawing.Point(516, 153);
            this.dgvStatus2.MultiSelect = false;
            this.dgvStatus2.Name = "dgvStatus2";
            this.dgvStatus2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvStatus2.RowHeadersVisible = false;
            this.dgvStatus2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStatus2.Size = new System.Drawing.Size(248, 408);
            this.dgvStatus2.TabIndex = 147;
            this.dgvStatus2.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 180F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 330F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Valor";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // col_descricao
            // 
            this.col_descricao.FillWeight = 180F;
            this.col_descricao.HeaderText = "Descrição";
            this.col_descricao.Name = "col_descricao";
            this.col_descricao.ReadOnly = true;
            // 
            // col_valor
            // 
            this.col_valor.FillWeight = 280F;
            this.col_valor.HeaderText = "Valor";
            this.col_valor.Name = "col_valor";
            this.col_valor.ReadOnly = true;
            // 
            // FrmStatusOperacionalSat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 599);
            this.ControlBox = false;
            this.Controls.Add(this.dgvStatus2);
            this.Controls.Add(this.dgvStatus1);
            this.Controls.Add(this.lblDescricao1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmStatusOperacionalSat";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStatusOperacionalSat_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatus2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView dgvStatus1;
        public System.Windows.Forms.Label lblDescricao1;
        private System.Windows.Forms.DataGridView dgvStatus2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// With Fill sizing, the 475-pixel left grid is split by the fill weights 180:280, giving
        /// about 186 pixels for descriptions and 289 for values.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn col_descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor;

    }
}
