/*
 * Loads today's sales that are not cancelled, lists them in a grid and, for the selected row,
 * writes a cancel prompt into the two labels. The constructor calls the load, the fill and then
 * the focus, in that order. The load and the fill share _vendas, so BuscaVendasParaCancelamento
 * must run before PreencherVendas. SelecionarVenda reads the current row back out of the grid,
 * including its hidden columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services.Pdvs;

namespace QuateTor.UI.PDV
{
    public partial class FrmVendasNaoFinalizadas : Form
    {
        private readonly IVendaService _vendaService;

        /// <summary>
        /// Set only by SelecionarVenda, from the hidden id and PDV columns of the current row.
        /// </summary>
        private long vendaId;
        private int NumeroPdv;

        /// <summary>
        /// Null until BuscaVendasParaCancelamento runs; PreencherVendas iterates it.
        /// </summary>
        private List<Venda> _vendas;

        public FrmVendasNaoFinalizadas(IVendaService vendaService)
        {
            _vendaService = vendaService;
            InitializeComponent();
            BuscaVendasParaCancelamento();
            PreencherVendas();
            dgvVendas.Focus();
        }

        /// <summary>
        /// descricao2 must not be null, because Trim is called on it; an empty or whitespace-only
        /// value leaves the second label blank.
        /// </summary>
        private void EscreveDescricao(string descricao1, string descricao2 = "")
        {
            lblDescricao1.Text = String.Empty;
            lblDescricao2.Text = String.Empty;

            if (String.IsNullOrEmpty(descricao2.Trim()))
            {
                lblDescricao1.Text = descricao1;
            }
            else
            {
                lblDescricao1.Text = descricao1;
                lblDescricao2.Text = descricao2;
            }

            // Refresh repaints the labels at once instead of waiting for the next paint message.
            lblDescricao1.Refresh();
            lblDescricao2.Refresh();
        }

        public void BuscaVendasParaCancelamento()
        {
            var vendasDaBase = _vendaService.ObterPorPeriodo(DateTime.Now.Date, DateTime.Now.Date).ToList();
            // Keeps only today's sales that are not Cancelada.
            _vendas = vendasDaBase.FindAll(x => x.Status != EnumVendaStatus.Cancelada);
        }

        public void PreencherVendas()
        {
            // Clearing first lets repeated calls rebuild the grid without duplicating rows.
            dgvVendas.Rows.Clear();

            foreach (var venda in _vendas)
            {
                dgvVendas.AllowUserToAddRows = true;
                dgvVendas.ReadOnly = false;

                // The values follow the designer's column order: id, PDV, date, status, document,
                // then the total, which is the sum of ValorItem over the items (0 for a sale with
                // no items).
                dgvVendas.Rows.Add(new object[]
                {
                    venda.VendaId,
                    venda.PdvId,
                    venda.DataEmissao.ToString("dd/MM/yyyy"),
                    venda.Status,
                    venda.ConsumidorCpfCnpj,
                    venda.Itens.Sum(x => x.ValorItem)
                });

                if (venda.Status == EnumVendaStatus.NaoFinalizada)
                {
                    // Rows.Add puts each sale just above the new-row placeholder that
                    // AllowUserToAddRows keeps at the end, so RowCount - 2 is the row just added.
                    // The filter above keeps NaoFinalizada sales, so they are shown in red.
                    dgvVendas.Rows[dgvVendas.RowCount - 2].DefaultCellStyle.ForeColor = Color.Red;
                }
            }

            // Removes the blank new-row placeholder once all sales are added.
            dgvVendas.AllowUserToAddRows = false;
        }

        public void SelecionarVenda()
        {
            // With an empty grid it returns and leaves vendaId, NumeroPdv and the labels
            // unchanged.
            if (dgvVendas.Rows.Count <= 0)
                return;

            // Parsing reads the hidden cells of CurrentRow, so a row must be current.
            vendaId = Int64.Parse(dgvVendas.CurrentRow.Cells["col_venda_id"].Value.ToString());
            NumeroPdv = Int32.Parse(dgvVendas.CurrentRow.Cells["col_numero_pdv"].Value.ToString());

            var dataEmissao = dgvVendas.CurrentRow.Cells["col_data_emissao"].Value.ToString();
            var cpfCnpj = Convert.ToString(dgvVendas.CurrentRow.Cells["col_cpf_cnpj_dest"].Value);
            var valorVenda = dgvVendas.CurrentRow.Cells["col_valor_total_venda"].Value.ToString();

            EscreveDescricao("[Enter] Confirma cancelamento [ESC] não Cancela", dataEmissao + ", " + cpfCnpj + ", " + valorVenda);
        }
    }
}
