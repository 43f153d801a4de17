/*
 * Shows a borderless cash-withdrawal form for the current operator and PDV. Suggested withdrawal
 * amounts per payment form load into a grid, which the operator edits and confirms with F3. The
 * constructor resolves services, takes the PDV, printer and company from static fields of
 * FrmFrenteCaixaGenerico, builds the controls and then fills the screen. On F3, Incluir turns each
 * grid row into a FluxoCaixa, passes the list to the cash-flow service and stops at the first
 * validation error; otherwise it prints when the PDV setting allows it and clears the grid, which
 * is then refilled with freshly computed amounts. ESC closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Configuracoes;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Interfaces;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.ValueObjects.Calculos;
using QuateTor.Domain.ValueObjects.FluxoCaixa;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Fluxos.Sangria;
using QuateTor.UI.Comum.Classes;
using QuateTor.Domain.Entities.Empresas;
using Calculos = QuateTor.Domain.ValueObjects.Calculos.Calculos;

namespace QuateTor.UI.PDV
{
    public class FrmFluxoCaixaSangria : Form
    {
        private IPdvConfiguracaoService _pdvConfiguracaoService;

        private readonly IFluxoCaixaService _fluxoCaixaService;
        private readonly IPagamentoService _pagamentoService;
        private readonly IFormaPagamentoService _formaPagamentoService;

        /// <summary>
        /// Operator passed to the constructor; its name fills the footer and it is stamped on every
        /// FluxoCaixa built from the grid.
        /// </summary>
        private Operador _operador;
        private Pdv _pdv;
        private IEnumerable<FluxoCaixa> fluxosCaixa;
        private IEnumerable<Pagamento> pagamentosAgrupados;
        private readonly IImpressora _impressoraConfigurada;
        private Empresa _empresa;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvPagamentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_sangria;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_valor_caixa;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_obs;
        public System.Windows.Forms.Label lblDescricao1;
        public System.Windows.Forms.Label lblDescricao2;
        private System.Windows.Forms.Label lblDataHora;
        private System.Windows.Forms.Label lblPDV;
        private System.Windows.Forms.Label lblOperador;
        private System.Windows.Forms.PictureBox pictureBox1;

        public FrmFluxoCaixaSangria(Operador operador)
        {
            // Services come from the container, so they must be registered before this form is
            // created.
            _fluxoCaixaService = CompositionRoot.Resolve<IFluxoCaixaService>();
            _pagamentoService = CompositionRoot.Resolve<IPagamentoService>();
            _formaPagamentoService = CompositionRoot.Resolve<IFormaPagamentoService>();
            _pdvConfiguracaoService = CompositionRoot.Resolve<IPdvConfiguracaoService>();

            _operador = operador;
            // PDV, printer and company are read from static fields of FrmFrenteCaixaGenerico, so
            // that form must have set them first.
            _pdv = FrmFrenteCaixaGenerico.pdv;
            _impressoraConfigurada = FrmFrenteCaixaGenerico.impressoraConfigurada;
            _empresa = FrmFrenteCaixaGenerico.EmpresaLogada;
            // Controls must exist before PreencherTela writes to the labels and grid.
            InitializeComponent();

            PreencherTela();
        }

        public void PreencherTela()
        {
            EscreveDescricao("Infome os valores a serem retirados do caixa.", "[F3] Confirmar [ESC] Sair");
            fluxosCaixa = _fluxoCaixaService.ObterFluxoCaixaNaoUtilizadoNoFechamento().ToList().OrderBy(x => x.TipoFluxoCaixa.GetHashCode());
            pagamentosAgrupados = _pagamentoService.ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento().Where(x => x.FormaPagamento.FormaPagamentoId <= 2).OrderBy(x => x.FormaPagamento.FormaPagamentoId);

            lblOperador.Text = _operador.Nome;
            // Pads the PDV id to three digits, e.g. 7 shows as 007.
            lblPDV.Text = _pdv.PdvId.ToString("000");
            lblDataHora.Text = DateTime.Now.ToString("dd/MM/yyyy  HH:mm");

            PreencerGridParaSangria();
        }

        public void Fechar()
        {
            this.Close();
        }

        private void EscreveDescricao(string descricao1, string descricao2 = "")
        {
            lblDescricao1.Text = string.Empty;
            lblDescricao2.Text = string.Empty;

            // Because of the Trim, a whitespace-only second line counts as empty and lblDescricao2
            // stays blank.
            if (string.IsNullOrEmpty(descricao2.Trim()))
            {
                lblDescricao1.Text = descricao1;
            }
            else
            {
                lblDescricao1.Text = descricao1;
                lblDescricao2.Text = descricao2;
            }

            // Refresh repaints at once, so the message appears even while a key handler is still
            // running.
            lblDescricao1.Refresh();
            lblDescricao2.Refresh();
        }

        public bool Incluir()
        {
            List<FluxoCaixa> pagamentosGrid;
            try
            {
                // Unparseable numeric cells raise FormatException, which ends the operation with
                // the parser message on screen and nothing sent to the service.
                pagamentosGrid = ObterPagamentosGrid();
            }
            catch (FormatException exc)
            {
                EscreveDescricao(exc.Message, "");
                return false;
            }

            // Each returned entry carries its own ValidationResult, which is checked before
            // anything is printed.
            IEnumerable<FluxoCaixa> sangrias = _fluxoCaixaService.FazerSangriaCaixa(pagamentosGrid);

            foreach (FluxoCaixa sangria in sangrias)
            {
                if (!sangria.ValidationResult.IsValid)
                {
                    // Only the first error of the first invalid entry is shown, with that entry's
                    // payment form description as the second line. The grid is kept so the
                    // operator can correct it.
                    foreach (DomainValidation.Validation.ValidationError error in sangria.ValidationResult.Erros)
                    {
                        EscreveDescricao(error.Message, sangria.FormaPagamento.Descricao);

                        return false;
                    }
                }
            }

            // Printing and clearing happen only when no returned entry fails validation.
            Imprimir(sangrias);

            LimpaGrid();

            return true;
        }

        public void FocusGrid()
        {
            if (dgvPagamentos.Rows.Count > 0)
            {
                // Cell 2 is the editable Valor Sangria column, so focus lands where the amount is
                // typed.
                dgvPagamentos.Rows[0].Cells[2].Selected = true;
            }
        }

        public void PreencerGridParaSangria()
        {
            try
            {
                // Amounts are recomputed from the services on every call, so a refill after a
                // successful withdrawal reads fresh values.
                var sangria = new Sangria(_fluxoCaixaService, _pagamentoService, _formaPagamentoService);

                var valoresParaSangria = new List<SangriaRetono>();

                var sangriaDinheiro = sangria.ObterValorParaSangriaEmDinheiro();
                // Entries whose IsValid is false are left out, so the grid ends up with zero, one
                // or two rows.
                if (sangriaDinheiro.IsValid())
                    valoresParaSangria.Add(sangriaDinheiro);

                var sangriaCheque = sangria.ObterValorParaSangriaEmCheque();
                if (sangriaCheque.IsValid())
                    valoresParaSangria.Add(sangriaCheque);

                foreach (var sangriaRetono in valoresParaSangria)
                {
                    dgvPagamentos.AllowUserToAddRows = true;
                    dgvPagamentos.ReadOnly = false;
                    // Values follow the column order: id, description, withdrawal, cash,
                    // observation. Withdrawal is prefilled only for FormaPagamentoId 2; e.g. Valor
                    // 350 gives 350 and 350 for id 2, and 0 and 350 for any other id. The
                    // observation starts as an empty string so ObterPagamentosGrid can call
                    // ToString on it.
                    dgvPagamentos.Rows.Add(new object[]
                    {
                        sangriaRetono.FormaPagamento.FormaPagamentoId,
                        sangriaRetono.FormaPagamento.Descricao,
                        sangriaRetono.FormaPagamento.FormaPagamentoId == 2 ? sangriaRetono.Valor : 0,
                        sangriaRetono.Valor,
                        ""
                    });
                }

                // Turned off again after filling, so no blank new row is shown and later read back
                // as data.
                dgvPagamentos.AllowUserToAddRows = false;

                FocusGrid();
            }
            catch (Exception exc)
            {
                EscreveDescricao(exc.Message, "");
            }
        }

        public void Cancelar()
        {
            this.Close();
        }

        public void LimpaGrid()
        {
            dgvPagamentos.Rows.Clear();
        }

        public List<FluxoCaixa> ObterPagamentosGrid()
        {
            var fluxosCaixa = new List<FluxoCaixa>();

            // One timestamp is shared by all rows of the same withdrawal.
            var dataHora = DateTime.Now;

            foreach (DataGridViewRow row in dgvPagamentos.Rows)
            {
                // A null value cell reads as 0, but an empty string reaches decimal.Parse and
                // throws FormatException, which Incluir reports. Text formatted with N by the
                // CellValidated handler parses back because decimal.Parse accepts the current
                // culture's group separators; e.g. 1500 shown as 1,500.00 under en-US.
                fluxosCaixa.Add(new FluxoCaixa
                {
                    DataHora = dataHora,
                    FormaPagamento = new Domain.Entities.FluxosCaixa.FormaPagamento
                    {
                        FormaPagamentoId = int.Parse(row.Cells[0].Value.ToString()),
                        Descricao = row.Cells[1].Value.ToString()
                    },
                    Observacao = row.Cells[4].Value.ToString(),
                    Operador = _operador,
                    Pdv = _pdv,
                    Valor = decimal.Parse(row.Cells[2].Value == null ? "0" : row.Cells[2].Value.ToString()),
                    ValorConferido = decimal.Parse(row.Cells[3].Value == null ? "0" : row.Cells[3].Value.ToString())
                });
            }

            return fluxosCaixa;
        }

        public void Imprimir(IEnumerable<FluxoCaixa> sangrias)
        {
            try
            {
                // The receipt prints only when the last configuration entry with
                // PdvConfiguracaoCampoId 5 for the company has CampoNumerico 1. Any exception,
                // including when no such entry exists, is shown as an information message, and
                // Incluir still clears the grid and returns true.
                if (_pdvConfiguracaoService.ObterTodosAtuaisPorEmpresaId(_empresa.EmpresaId).LastOrDefault(x => x.PdvConfiguracaoCampoId == 5).CampoNumerico == 1m)
                {
                    ModeloSangria01.Imprimir(_impressoraConfigurada, sangrias, _empresa.RazaoSocial);
                }
            }
            catch (Exception exc)
            {
                MensagemTelaWindowsForms.Informacao(exc.Message);
            }
        }

        #region Eventos
        private void dgvPagamentos_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                // An empty cell is left untouched here.
                if (dgvPagamentos.CurrentCell.Value == null || string.IsNullOrEmpty(dgvPagamentos.CurrentCell.Value.ToString()))
                {
                    return;
                }

                // Text that Calculos.Numerico.EhNumero rejects stays unchanged and fails in
                // decimal.Parse on F3. Accepted text is rewritten in N format, e.g. 150 becomes
                // 150.00 under en-US.
                if (Calculos.Numerico.EhNumero(dgvPagamentos.CurrentCell.Value.ToString()))
                {
                    dgvPagamentos.CurrentCell.Value = decimal.Parse(dgvPagamentos.CurrentCell.Value.ToString()).ToString("N");
                }
            }
        }
        #endregion

        private void FrmFluxoCaixaSangria_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so these keys reach the form even while the grid has focus. F3
            // does nothing on an empty grid, and a successful Incluir is followed by a refill of
            // the cleared grid.
            if (e.KeyCode == Keys.F3 && dgvPagamentos.Rows.Count > 0)
            {
                if (Incluir())
                    PreencerGridParaSangria();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order here fixes the cell indices 0 to 4 used by PreencerGridParaSangria and
        /// ObterPagamentosGrid. Only Valor Sangria and Observação are editable.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle estiloCabecalho = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloPagamentos = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloValorSangria = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloValorCaixa = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFluxoCaixaSangria));
            this.dgvPagamentos = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor_sangria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_valor_caixa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_obs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDescricao1 = new System.Windows.Forms.Label();
            this.lblDescricao2 = new System.Windows.Forms.Label();
            this.lblDataHora = new System.Windows.Forms.Label();
            this.lblPDV = new System.Windows.Forms.Label();
            this.lblOperador = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPagamentos
            // 
            this.dgvPagamentos.AllowUserToAddRows = false;
            this.dgvPagamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPagamentos.BackgroundColor = System.Drawing.Color.White;
            this.dgvPagamentos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPagamentos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvPagamentos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            estiloCabecalho.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalho.BackColor = System.Drawing.SystemColors.Control;
            estiloCabecalho.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalho.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloCabecalho.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCabecalho.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCabecalho.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPagamentos.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            this.dgvPagamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.col_valor_sangria,
            this.col_valor_caixa,
            this.col_obs});
            this.dgvPagamentos.Location = new System.Drawing.Point(31, 207);
            this.dgvPagamentos.MultiSelect = false;
            this.dgvPagamentos.Name = "dgvPagamentos";
            this.dgvPagamentos.RowHeadersVisible = false;
            this.dgvPagamentos.Size = new System.Drawing.Size(743, 236);
            this.dgvPagamentos.TabIndex = 142;
            this.dgvPagamentos.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPagamentos_CellValidated);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            estiloPagamentos.Font = new System.Drawing.Font("Verdana", 10F);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = estiloPagamentos;
            this.dataGridViewTextBoxColumn2.FillWeight = 180F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Pagamentos";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // col_valor_sangria
            // 
            estiloValorSangria.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            estiloValorSangria.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            estiloValorSangria.ForeColor = System.Drawing.Color.DarkGreen;
            estiloValorSangria.Format = "N";
            this.col_valor_sangria.DefaultCellStyle = estiloValorSangria;
            this.col_valor_sangria.HeaderText = "Valor Sangria";
            this.col_valor_sangria.Name = "col_valor_sangria";
            // 
            // col_valor_caixa
            // 
            estiloValorCaixa.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            estiloValorCaixa.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            estiloValorCaixa.ForeColor = System.Drawing.Color.RoyalBlue;
            estiloValorCaixa.Format = "N";
            this.col_valor_caixa.DefaultCellStyle = estiloValorCaixa;
            this.col_valor_caixa.HeaderText = "Valor Caixa";
            this.col_valor_caixa.Name = "col_valor_caixa";
            this.col_valor_caixa.ReadOnly = true;
            // 
            // col_obs
            // 
            this.col_obs.FillWeight = 230F;
            this.col_obs.HeaderText = "Observação";
            this.col_obs.Name = "col_obs";
            // 
            // lblDescricao1
            // 
            this.lblDescricao1.BackColor = System.Drawing.Color.White;
            this.lblDescricao1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao1.Location = new System.Drawing.Point(31, 76);
            this.lblDescricao1.Name = "lblDescricao1";
            this.lblDescricao1.Size = new System.Drawing.Size(733, 38);
            this.lblDescricao1.TabIndex = 147;
            this.lblDescricao1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricao2
            // 
            this.lblDescricao2.BackColor = System.Drawing.Color.White;
            this.lblDescricao2.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao2.Location = new System.Drawing.Point(31, 122);
            this.lblDescricao2.Name = "lblDescricao2";
            this.lblDescricao2.Size = new System.Drawing.Size(733, 35);
            this.lblDescricao2.TabIndex = 148;
            // 
            // lblDataHora
            // 
            this.lblDataHora.AutoSize = true;
            this.lblDataHora.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataHora.Location = new System.Drawing.Point(292, 502);
            this.lblDataHora.Name = "lblDataHora";
            this.lblDataHora.Size = new System.Drawing.Size(124, 28);
            this.lblDataHora.TabIndex = 146;
            this.lblDataHora.Text = "Data / Hora";
            // 
            // lblPDV
            // 
            this.lblPDV.AutoSize = true;
            this.lblPDV.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDV.Location = new System.Drawing.Point(558, 502);
            this.lblPDV.Name = "lblPDV";
            this.lblPDV.Size = new System.Drawing.Size(52, 28);
            this.lblPDV.TabIndex = 145;
            this.lblPDV.Text = "PDV";
            // 
            // lblOperador
            // 
            this.lblOperador.AutoSize = true;
            this.lblOperador.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperador.Location = new System.Drawing.Point(34, 502);
            this.lblOperador.Name = "lblOperador";
            this.lblOperador.Size = new System.Drawing.Size(101, 28);
            this.lblOperador.TabIndex = 144;
            this.lblOperador.Text = "Operador";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(786, 596);
            this.pictureBox1.TabIndex = 149;
            this.pictureBox1.TabStop = false;
            // 
            // FrmFluxoCaixaSangria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 596);
            this.Controls.Add(this.dgvPagamentos);
            this.Controls.Add(this.lblDescricao1);
            this.Controls.Add(this.lblDescricao2);
            this.Controls.Add(this.lblDataHora);
            this.Controls.Add(this.lblPDV);
            this.Controls.Add(this.lblOperador);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmFluxoCaixaSangria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmFluxoCaixaSangria";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFluxoCaixaSangria_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPagamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
