namespace QuateTor.UI.Comum.Views
{
    partial class FrmCfeSincronismoFinanceiro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCfeSincronismoFinanceiro));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblTituloForm = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblQtdRegistros = new System.Windows.Forms.Label();
            this.lblFinanceiro = new System.Windows.Forms.Label();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            this.cxmNaoSincronizadas = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmTentarReeinviar = new System.Windows.Forms.ToolStripMenuItem();
            this.tentarSincronizarNovamenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpInicial = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpFinal = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabNaoSincronizadas = new System.Windows.Forms.TabPage();
            this.dgvNaoSincronizadasHistorico = new System.Windows.Forms.DataGridView();
            this.col_id_sinc_hist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_id_cfe_sinc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_data_hist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNaoSincronizadas = new System.Windows.Forms.DataGridView();
            this.col_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_sincronismo_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_itens = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabSincronizadas = new System.Windows.Forms.TabPage();
            this.dgvSincronizadas = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTopo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cxmNaoSincronizadas.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabNaoSincronizadas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaoSincronizadasHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaoSincronizadas)).BeginInit();
            this.tabSincronizadas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSincronizadas)).BeginInit();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopo.Controls.Add(this.lblTituloForm);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(819, 37);
            this.pnlTopo.TabIndex = 68;
            // 
            // lblTituloForm
            // 
            this.lblTituloForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTituloForm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloForm.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblTituloForm.Location = new System.Drawing.Point(0, 0);
            this.lblTituloForm.Name = "lblTituloForm";
            this.lblTituloForm.Size = new System.Drawing.Size(819, 37);
            this.lblTituloForm.TabIndex = 0;
            this.lblTituloForm.Text = "Visualização / Correção / Sincronismo (CF-e)";
            this.lblTituloForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Controls.Add(this.lblQtdRegistros);
            this.panel2.Controls.Add(this.lblFinanceiro);
            this.panel2.Controls.Add(this.btnAtualizar);
            this.panel2.Controls.Add(this.btnFechar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 541);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(819, 57);
            this.panel2.TabIndex = 71;
            // 
            // lblQtdRegistros
            // 
            this.lblQtdRegistros.AutoSize = true;
            this.lblQtdRegistros.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtdRegistros.ForeColor = System.Drawing.Color.DimGray;
            this.lblQtdRegistros.Location = new System.Drawing.Point(3, 3);
            this.lblQtdRegistros.Name = "lblQtdRegistros";
            this.lblQtdRegistros.Size = new System.Drawing.Size(0, 19);
            this.lblQtdRegistros.TabIndex = 64;
            // 
            // lblFinanceiro
            // 
            this.lblFinanceiro.AutoSize = true;
            this.lblFinanceiro.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblFinanceiro.ForeColor = System.Drawing.Color.Red;
            this.lblFinanceiro.Location = new System.Drawing.Point(3, 29);
            this.lblFinanceiro.Name = "lblFinanceiro";
            this.lblFinanceiro.Size = new System.Drawing.Size(0, 19);
            this.lblFinanceiro.TabIndex = 63;
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.AutoSize = true;
            this.btnAtualizar.BackColor = System.Drawing.SystemColors.HotTrack;
            this.btnAtualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtualizar.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAtualizar.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAtualizar.Location = new System.Drawing.Point(554, 10);
            this.btnAtualizar.Margin = new System.Windows.Forms.Padding(4);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(126, 35);
            this.btnAtualizar.TabIndex = 62;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.UseVisualStyleBackColor = false;
            this.btnAtualizar.Click += new System.EventHandler(this.BtnAtualizar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.AutoSize = true;
            this.btnFechar.BackColor = System.Drawing.Color.Firebrick;
            this.btnFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFechar.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFechar.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnFechar.Location = new System.Drawing.Point(687, 10);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(120, 35);
            this.btnFechar.TabIndex = 10;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.UseVisualStyleBackColor = false;
            this.btnFechar.Click += new System.EventHandler(this.BtnFechar_Click);
            // 
            // cxmNaoSincronizadas
            // 
            this.cxmNaoSincronizadas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTentarReeinviar,
            this.tentarSincronizarNovamenteToolStripMenuItem});
            this.cxmNaoSincronizadas.Name = "cxmNaoSincronizadas";
            this.cxmNaoSincronizadas.Size = new System.Drawing.Size(269, 48);
            // 
            // tsmTentarReeinviar
            // 
            this.tsmTentarReeinviar.Name = "tsmTentarReeinviar";
            this.tsmTentarReeinviar.Size = new System.Drawing.Size(268, 22);
            this.tsmTentarReeinviar.Text = "Tentar Sincronizar Novamente";
            this.tsmTentarReeinviar.Click += new System.EventHandler(this.TsmTentarReeinviar_Click);
            // 
            // tentarSincronizarNovamenteToolStripMenuItem
            // 
            this.tentarSincronizarNovamenteToolStripMenuItem.Name = "tentarSincronizarNovamenteToolStripMenuItem";
            this.tentarSincronizarNovamenteToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.tentarSincronizarNovamenteToolStripMenuItem.Text = "Tentar Sincronizar Novamente Todos";
            this.tentarSincronizarNovamenteToolStripMenuItem.Click += new System.EventHandler(this.TentarSincronizarNovamenteToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpInicial);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtpFinal);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnPesquisa);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox1.Location = new System.Drawing.Point(0, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(819, 84);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Filtro(s) ";
            // 
            // dtpInicial
            // 
            this.dtpInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicial.Location = new System.Drawing.Point(13, 46);
            this.dtpInicial.Name = "dtpInicial";
            this.dtpInicial.Size = new System.Drawing.Size(132, 23);
            this.dtpInicial.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(151, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 19);
            this.label4.TabIndex = 17;
            this.label4.Text = "Data Final";
            // 
            // dtpFinal
            // 
            this.dtpFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFinal.Location = new System.Drawing.Point(151, 46);
            this.dtpFinal.Name = "dtpFinal";
            this.dtpFinal.Size = new System.Drawing.Size(132, 23);
            this.dtpFinal.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 19);
            this.label1.TabIndex = 16;
            this.label1.Text = "Data Inicial";
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.AutoSize = true;
            this.btnPesquisa.BackColor = System.Drawing.Color.DimGray;
            this.btnPesquisa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisa.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisa.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnPesquisa.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisa.Image")));
            this.btnPesquisa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPesquisa.Location = new System.Drawing.Point(289, 40);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(92, 35);
            this.btnPesquisa.TabIndex = 15;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPesquisa.UseVisualStyleBackColor = false;
            this.btnPesquisa.Click += new System.EventHandler(this.BtnPesquisa_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabNaoSincronizadas);
            this.tabControl.Controls.Add(this.tabSincronizadas);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tabControl.Location = new System.Drawing.Point(0, 121);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(819, 420);
            this.tabControl.TabIndex = 73;
            // 
            // tabNaoSincronizadas
            // 
            this.tabNaoSincronizadas.Controls.Add(this.dgvNaoSincronizadasHistorico);
            this.tabNaoSincronizadas.Controls.Add(this.dgvNaoSincronizadas);
            this.tabNaoSincronizadas.Location = new System.Drawing.Point(4, 26);
            this.tabNaoSincronizadas.Name = "tabNaoSincronizadas";
            this.tabNaoSincronizadas.Padding = new System.Windows.Forms.Padding(3);
            this.tabNaoSincronizadas.Size = new System.Drawing.Size(811, 390);
            this.tabNaoSincronizadas.TabIndex = 1;
            this.tabNaoSincronizadas.Text = "Não Sincronizadas";
            this.tabNaoSincronizadas.UseVisualStyleBackColor = true;
            // 
            // dgvNaoSincronizadasHistorico
            // 
            this.dgvNaoSincronizadasHistorico.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvNaoSincronizadasHistorico.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNaoSincronizadasHistorico.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvNaoSincronizadasHistorico.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvNaoSincronizadasHistorico.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvNaoSincronizadasHistorico.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNaoSincronizadasHistorico.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNaoSincronizadasHistorico.ColumnHeadersHeight = 25;
            this.dgvNaoSincronizadasHistorico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNaoSincronizadasHistorico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_id_sinc_hist,
            this.col_id_cfe_sinc,
            this.col_data_hist,
            this.col_descricao});
            this.dgvNaoSincronizadasHistorico.EnableHeadersVisualStyles = false;
            this.dgvNaoSincronizadasHistorico.Location = new System.Drawing.Point(6, 223);
            this.dgvNaoSincronizadasHistorico.Name = "dgvNaoSincronizadasHistorico";
            this.dgvNaoSincronizadasHistorico.ReadOnly = true;
            this.dgvNaoSincronizadasHistorico.RowHeadersVisible = false;
            this.dgvNaoSincronizadasHistorico.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNaoSincronizadasHistorico.Size = new System.Drawing.Size(799, 155);
            this.dgvNaoSincronizadasHistorico.TabIndex = 75;
            // 
            // col_id_sinc_hist
            // 
            this.col_id_sinc_hist.HeaderText = "ID";
            this.col_id_sinc_hist.Name = "col_id_sinc_hist";
            this.col_id_sinc_hist.ReadOnly = true;
            this.col_id_sinc_hist.Visible = false;
            // 
            // col_id_cfe_sinc
            // 
            this.col_id_cfe_sinc.HeaderText = "Column1";
            this.col_id_cfe_sinc.Name = "col_id_cfe_sinc";
            this.col_id_cfe_sinc.ReadOnly = true;
            this.col_id_cfe_sinc.Visible = false;
            // 
            // col_data_hist
            // 
            this.col_data_hist.FillWeight = 160F;
            this.col_data_hist.HeaderText = "DATA";
            this.col_data_hist.Name = "col_data_hist";
            this.col_data_hist.ReadOnly = true;
            this.col_data_hist.Width = 160;
            // 
            // col_descricao
            // 
            this.col_descricao.FillWeight = 2000F;
            this.col_descricao.HeaderText = "HISTÓRICO";
            this.col_descricao.Name = "col_descricao";
            this.col_descricao.ReadOnly = true;
            this.col_descricao.Width = 1000;
            // 
            // dgvNaoSincronizadas
            // 
            this.dgvNaoSincronizadas.AllowUserToAddRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvNaoSincronizadas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNaoSincronizadas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNaoSincronizadas.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvNaoSincronizadas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvNaoSincronizadas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvNaoSincronizadas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNaoSincronizadas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvNaoSincronizadas.ColumnHeadersHeight = 25;
            this.dgvNaoSincronizadas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNaoSincronizadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_id,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.col_sincronismo_status,
            this.col_itens});
            this.dgvNaoSincronizadas.ContextMenuStrip = this.cxmNaoSincronizadas;
            this.dgvNaoSincronizadas.EnableHeadersVisualStyles = false;
            this.dgvNaoSincronizadas.Location = new System.Drawing.Point(6, 16);
            this.dgvNaoSincronizadas.Name = "dgvNaoSincronizadas";
            this.dgvNaoSincronizadas.ReadOnly = true;
            this.dgvNaoSincronizadas.RowHeadersVisible = false;
            this.dgvNaoSincronizadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNaoSincronizadas.Size = new System.Drawing.Size(798, 201);
            this.dgvNaoSincronizadas.TabIndex = 74;
            this.dgvNaoSincronizadas.SelectionChanged += new System.EventHandler(this.DgvNaoSincronizadas_SelectionChanged);
            // 
            // col_id
            // 
            this.col_id.HeaderText = "id";
            this.col_id.Name = "col_id";
            this.col_id.ReadOnly = true;
            this.col_id.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "VENDA";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 160F;
            this.dataGridViewTextBoxColumn2.HeaderText = "DATA";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "CFE";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // col_sincronismo_status
            // 
            this.col_sincronismo_status.FillWeight = 500F;
            this.col_sincronismo_status.HeaderText = "STATUS";
            this.col_sincronismo_status.Name = "col_sincronismo_status";
            this.col_sincronismo_status.ReadOnly = true;
            // 
            // col_itens
            // 
            this.col_itens.HeaderText = "itens";
            this.col_itens.Name = "col_itens";
            this.col_itens.ReadOnly = true;
            this.col_itens.Visible = false;
            // 
            // tabSincronizadas
            // 
            this.tabSincronizadas.Controls.Add(this.dgvSincronizadas);
            this.tabSincronizadas.Location = new System.Drawing.Point(4, 26);
            this.tabSincronizadas.Name = "tabSincronizadas";
            this.tabSincronizadas.Padding = new System.Windows.Forms.Padding(3);
            this.tabSincronizadas.Size = new System.Drawing.Size(811, 390);
            this.tabSincronizadas.TabIndex = 0;
            this.tabSincronizadas.Text = "Sincronizadas";
            this.tabSincronizadas.UseVisualStyleBackColor = true;
            // 
            // dgvSincronizadas
            // 
            this.dgvSincronizadas.AllowUserToAddRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvSincronizadas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSincronizadas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSincronizadas.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSincronizadas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSincronizadas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvSincronizadas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSincronizadas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSincronizadas.ColumnHeadersHeight = 25;
            this.dgvSincronizadas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSincronizadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.dgvSincronizadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSincronizadas.EnableHeadersVisualStyles = false;
            this.dgvSincronizadas.Location = new System.Drawing.Point(3, 3);
            this.dgvSincronizadas.Name = "dgvSincronizadas";
            this.dgvSincronizadas.ReadOnly = true;
            this.dgvSincronizadas.RowHeadersVisible = false;
            this.dgvSincronizadas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSincronizadas.Size = new System.Drawing.Size(805, 384);
            this.dgvSincronizadas.TabIndex = 75;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "id";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "VENDA";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.FillWeight = 160F;
            this.dataGridViewTextBoxColumn7.HeaderText = "DATA";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "CFE";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.FillWeight = 500F;
            this.dataGridViewTextBoxColumn9.HeaderText = "STATUS SINCRONISMO";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "itens";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // FrmCfeSincronismoFinanceiro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 598);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTopo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmCfeSincronismoFinanceiro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FrmCfeSincronismoFinanceiro_Shown);
            this.pnlTopo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cxmNaoSincronizadas.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabNaoSincronizadas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaoSincronizadasHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaoSincronizadas)).EndInit();
            this.tabSincronizadas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSincronizadas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Label lblTituloForm;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnFechar;
        private System.Windows.Forms.ContextMenuStrip cxmNaoSincronizadas;
        private System.Windows.Forms.ToolStripMenuItem tsmTentarReeinviar;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.ToolStripMenuItem tentarSincronizarNovamenteToolStripMenuItem;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtpInicial;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpFinal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabNaoSincronizadas;
        private System.Windows.Forms.DataGridView dgvNaoSincronizadasHistorico;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_sinc_hist;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id_cfe_sinc;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_data_hist;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_descricao;
        private System.Windows.Forms.DataGridView dgvNaoSincronizadas;
        private System.Windows.Forms.TabPage tabSincronizadas;
        private System.Windows.Forms.DataGridView dgvSincronizadas;
        private System.Windows.Forms.Label lblFinanceiro;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_sincronismo_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_itens;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.Label lblQtdRegistros;
    }
}
