/*
 * Shows the history entries of an NFC-e output note in a read-only grid, ordered by history id,
 * with the log of the selected entry in a text box below. The constructor builds the controls and
 * then fills the grid. Moving the selection, including the initial selection of the last row,
 * copies that row's log from a hidden column into the text box. Pressing Esc closes the form.
 */
using System;
using System.Windows.Forms;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas;
using System.Linq;

namespace QuateTor.UI.PDV
{
    public class FrmStatusErroNFCE : Form
    {
        private System.ComponentModel.IContainer components = null;
        public FrmStatusErroNFCE(NotaFiscalSaidaNfceModel notaFiscalSaidaNfce)
        {
            // Must run before PreencherGrid, which uses the grid and text box created here.
            InitializeComponent();

            PreencherGrid(notaFiscalSaidaNfce);
        }
        private void PreencherGrid(NotaFiscalSaidaNfceModel notaFiscalSaidaNfce)
        {
            dgvHistoricos.Rows.Clear();
            dgvHistoricos.AllowUserToAddRows = true;

            // Rows are added in ascending history id order, so the last row holds the highest id.
            foreach (var item in notaFiscalSaidaNfce.Historico.ToList().OrderBy(x => x.NotaFiscalSaidaNfceHistoricoId))
            {
                dgvHistoricos.Rows.Add(new object[]
                                       {
                                           item.NotaFiscalSaidaId,
                                           item.NotaFiscalSaidaNfceHistoricoId,
                                           item.DataHora.ToString("dd/MM/yyyy HH:mm:ss"),
                                           item.Tipo.ToString(),
                                           item.Descricao,
                                           item.LogEvento
                                   });
                // Called once per row, so after the loop the text box holds the log of the last
                // entry.
                VisualizarLogEvento(item.LogEvento);
            }

            dgvHistoricos.AllowUserToAddRows = false;
            // Selects the last row, using column 1 because column 0 is hidden and cannot hold the
            // current cell. Requires at least one history entry, since an empty history gives
            // index -1.
            dgvHistoricos.CurrentCell = dgvHistoricos.Rows[dgvHistoricos.Rows.Count - 1].Cells[1];
        }
        public void VisualizarLogEvento(string Log)
        {
            txtLogEvento.Text = Log;
        }
        private void FrmStatusErroNFCE_KeyDown(object sender, KeyEventArgs e)
        {
            // Fires even while the grid has focus, because the form has KeyPreview set.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private void dgvHistoricos_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvHistoricos.Rows.Count == 0 || dgvHistoricos.CurrentRow == null)
                return;

            // Reads the full log from the hidden col_log_evento cell; Convert.ToString turns a
            // null value into an empty string.
            VisualizarLogEvento(Convert.ToString(dgvHistoricos.CurrentRow.Cells["col_log_evento"].Value));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatusErroNFCE));
            this.dgvHistoricos = new System.Windows.Forms.DataGridView();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dgvStatus2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDescricao1 = new System.Windows.Forms.Label();
            this.txtLogEvento = new System.Windows.Forms.RichTextBox();
            this.col_nf_saida_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_sequencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_data_hora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_log_evento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoricos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatus2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvHistoricos
            // 
            this.dgvHistoricos.AllowUserToAddRows = false;
            this.dgvHistoricos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistoricos.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistoricos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistoricos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_nf_saida_id,
            this.col_sequencia,
            this.col_data_hora,
            this.col_tipo,
            this.col_descricao,
            this.col_log_evento});
            this.dgvHistoricos.GridColor = System.Drawing.Color.White;
            this.dgvHistoricos.Location = new System.Drawing.Point(35, 153);
            this.dgvHistoricos.MultiSelect = false;
            this.dgvHistoricos.Name = "dgvHistoricos";
            this.dgvHistoricos.ReadOnly = true;
            this.dgvHistoricos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvHistoricos.RowHeadersVisible = false;
            this.dgvHistoricos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistoricos.Size = new System.Drawing.Size(729, 132);
            this.dgvHistoricos.TabIndex = 150;
            this.dgvHistoricos.TabStop = false;
            this.dgvHistoricos.SelectionChanged += new System.EventHandler(this.dgvHistoricos_SelectionChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(801, 599);
            this.pictureBox1.TabIndex = 148;
            this.pictureBox1.TabStop = false;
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
            this.dgvStatus2.TabIndex = 151;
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
            // lblDescricao1
            // 
            this.lblDescricao1.BackColor = System.Drawing.Color.White;
            this.lblDescricao1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new System.Drawing.Point(35, 74);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new System.Drawing.Size(729, 35);
            this.lblDescricao1.TabIndex = 149;
            this.lblDescricao1.Text = "[ESC] para fechar !";
            this.lblDescricao1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLogEvento
            // 
            this.txtLogEvento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLogEvento.Enabled = false;
            this.txtLogEvento.Location = new System.Drawing.Point(35, 291);
            this.txtLogEvento.Name = "txtLogEvento";
            this.txtLogEvento.ReadOnly = true;
            this.txtLogEvento.Size = new System.Drawing.Size(729, 270);
            this.txtLogEvento.TabIndex = 152;
            this.txtLogEvento.TabStop = false;
            this.txtLogEvento.Text = "";
            // 
            // col_nf_saida_id
            // 
            this.col_nf_saida_id.HeaderText = "nf_saida_id";
            this.col_nf_saida_id.Name = "col_nf_saida_id";
            this.col_nf_saida_id.ReadOnly = true;
            this.col_nf_saida_id.Visible = false;
            // 
            // col_sequencia
            // 
            this.col_sequencia.FillWeight = 40F;
            this.col_sequencia.HeaderText = "SEQ.";
            this.col_sequencia.Name = "col_sequencia";
            this.col_sequencia.ReadOnly = true;
            // 
            // col_data_hora
            // 
            this.col_data_hora.FillWeight = 130F;
            this.col_data_hora.HeaderText = "DATA HORA";
            this.col_data_hora.Name = "col_data_hora";
            this.col_data_hora.ReadOnly = true;
            // 
            // col_tipo
            // 
            this.col_tipo.HeaderText = "TIPO";
            this.col_tipo.Name = "col_tipo";
            this.col_tipo.ReadOnly = true;
            // 
            // col_descricao
            // 
            this.col_descricao.FillWeight = 350F;
            this.col_descricao.HeaderText = "DESCRIÇÃO";
            this.col_descricao.Name = "col_descricao";
            this.col_descricao.ReadOnly = true;
            // 
            // col_log_evento
            // 
            this.col_log_evento.HeaderText = "LOG";
            this.col_log_evento.Name = "col_log_evento";
            this.col_log_evento.ReadOnly = true;
            this.col_log_evento.Visible = false;
            // 
            // FrmStatusErroNFCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 599);
            this.ControlBox = false;
            this.Controls.Add(this.txtLogEvento);
            this.Controls.Add(this.dgvHistoricos);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dgvStatus2);
            this.Controls.Add(this.lblDescricao1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "FrmStatusErroNFCE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStatusErroNFCE_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoricos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatus2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DataGridView dgvHistoricos;
        private PictureBox pictureBox1;
        private DataGridView dgvStatus2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        public Label lblDescricao1;
        private RichTextBox txtLogEvento;
        private DataGridViewTextBoxColumn col_nf_saida_id;
        private DataGridViewTextBoxColumn col_sequencia;
        private DataGridViewTextBoxColumn col_data_hora;
        private DataGridViewTextBoxColumn col_tipo;
        private DataGridViewTextBoxColumn col_descricao;
        private DataGridViewTextBoxColumn col_log_evento;
    }
}
