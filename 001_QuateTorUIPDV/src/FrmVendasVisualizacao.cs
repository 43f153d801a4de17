/*
 * Shows one sale read-only, with the customer header in txtInfoVenda, payments and totals in
 * txtInfoPagamentos and items in dgvItens; Escape closes the form. The constructor calls
 * PreencherDadosDaVenda once. It writes the header and then runs the payments, the totals and the
 * items, in that order. Payments must come before totals because both append to the same box.
 * indexPagamentos is shared by the payment loop and AlternarCorPagamentosDescontos, so gray and
 * black keep alternating from the payments into the adjustment lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.ValueObjects.Geral;

namespace QuateTor.UI.PDV
{
    public partial class FrmVendasVisualizacao : Form
    {
        /// <summary>
        /// Starts at 0 and is incremented before each line is written. The first line (1) is gray
        /// and the second (2) is black.
        /// </summary>
        private int indexPagamentos = 0;
        
        public FrmVendasVisualizacao(Venda venda)
        {
            InitializeComponent();
            PreencherDadosDaVenda(venda);
        }

        /// <summary>
        /// Setting SelectionColor before AppendText colours the text that is appended next.
        /// </summary>
        public void AlternarCorPagamentosDescontos()
        {
            indexPagamentos++;

            if (indexPagamentos % 2 == 0)
            {
                txtInfoPagamentos.SelectionColor = Color.Black;
            }
            else
            {
                txtInfoPagamentos.SelectionColor = Color.Gray;
            }
        }

        public void PreencherDadosDaVenda(Venda venda)
        {
            // A null or empty name shows "CONSUMIDOR FINAL".
            var cliente = (String.IsNullOrEmpty(venda.Destinatario.Nome) ? "CONSUMIDOR FINAL" : venda.Destinatario.Nome);

            txtInfoVenda.SelectionColor = Color.Blue;
            txtInfoVenda.AppendText(String.Format("Cliente:  {0}\r\n", cliente));

            // The CPF/CNPJ line is added only when the sale has a document, formatted by
            // TextoFormatacao.
            if (!String.IsNullOrEmpty(venda.ConsumidorCpfCnpj))
            {
                txtInfoVenda.SelectionColor = Color.Red;
                txtInfoVenda.AppendText(String.Format("CPF/CNPJ:  {0}\r\n", TextoFormatacao.CpfCnpjFormatacao(venda.ConsumidorCpfCnpj)));
            }

            if (!String.IsNullOrEmpty(venda.Vendedor.Nome))
            {
                txtInfoVenda.SelectionColor = Color.Green;
                txtInfoVenda.AppendText(String.Format("Vendedor:  {0}\r\n", venda.Vendedor.Nome));
            }

            txtInfoVenda.SelectionColor = Color.Gray;
            // The date is the last header line, so it has no trailing line break.
            txtInfoVenda.AppendText(String.Format("{0}", venda.DataEmissao.ToString("dd/MM/yyyy HH:mm")));

            PreecherPagamentos(venda.Pagamentos);
            PreecherTotal(venda);
            PreencherVendaItens(venda.Itens);
        }

        public void PreecherPagamentos(IEnumerable<Pagamento> pagamentos)
        {            
            foreach (var pagamento in pagamentos)
            {
                // The same alternation as AlternarCorPagamentosDescontos. For example, two
                // payments come out gray and then black, and a following Acrescimo line (index 3)
                // is gray.
                indexPagamentos++;

                if (indexPagamentos % 2 == 0)
                {
                    txtInfoPagamentos.SelectionColor = Color.Black;
                }
                else
                {
                    txtInfoPagamentos.SelectionColor = Color.Gray;
                }

                txtInfoPagamentos.AppendText(String.Format("{0} {1}\r\n", pagamento.FormaPagamento.Descricao, pagamento.ValorPago.ToString("N2")));
            }
        }

        public void PreecherTotal(Venda venda)
        {
            // The upper separator appears only when there is at least one surcharge or discount
            // line. ObterSomaDoDescontoDoItemDosItens can be evaluated up to three times here and
            // below.
            if (venda.ValorAcrescimo > 0 || venda.ValorDesconto > 0 || venda.ObterSomaDoDescontoDoItemDosItens() > 0)
            {
                txtInfoPagamentos.AppendText("---------------------------------\r\n");
            }

            if (venda.ValorAcrescimo > 0)
            {
                AlternarCorPagamentosDescontos();                
                txtInfoPagamentos.AppendText(String.Format("Acrescimo {0}\r\n", venda.ValorAcrescimo.ToString("N2")));
            }

            if (venda.ValorDesconto > 0)
            {
                AlternarCorPagamentosDescontos();
                txtInfoPagamentos.AppendText(String.Format("Desconto Na Venda {0}\r\n", venda.ValorDesconto.ToString("N2")));
            }
            
            if (venda.ObterSomaDoDescontoDoItemDosItens() > 0)
            {
                AlternarCorPagamentosDescontos();
                txtInfoPagamentos.AppendText(String.Format("Desconto Nos Itens {0}\r\n", venda.ObterSomaDoDescontoDoItemDosItens().ToString("N2")));
            }

            // The lower separator is always written, even when no adjustment lines precede it.
            txtInfoPagamentos.AppendText("---------------------------------\r\n");

            txtInfoPagamentos.SelectionColor = Color.Green;
            // The total is ObterSomaDoValorItem, shown in green with two decimals.
            txtInfoPagamentos.AppendText(String.Format("Total {0}\r\n", venda.ObterSomaDoValorItem().ToString("N2")));
        }

        public void PreencherVendaItens(IEnumerable<VendaItem> itens)
        {
            // The new-row placeholder is kept while adding, so RowCount - 2 indexes the row just
            // added. It is switched off again after the loop.
            dgvItens.AllowUserToAddRows = true;
            dgvItens.ReadOnly = false;
            
            // One strikeout style is shared by every inactive item row.
            var style = new DataGridViewCellStyle();
            style.Font = new Font("Segoe UI Semibold", 8F, FontStyle.Strikeout);

            foreach (var familia in itens)
            {
                // The values follow the column order. They are passed as already formatted
                // strings, so the columns' N2 and N4 formats do not reformat them; the unit price
                // shows three decimals. The total adds ValorItem and ValorDescontoRatiado, for
                // example 10.00 + 1.50 gives 11,50 in a pt-BR culture.
                dgvItens.Rows.Add(
                    new object[] {
                        familia.VendaItemId,
                        familia.SequenciaItem.ToString("000"),
                        ProdutoVisualiza.ObterVisualizacaoProdutoRetorno(familia.Produto, FrmFrenteCaixaGenerico.visualizaCodigoReferenciaBarras),
                        familia.Produto.Descricao,
                        familia.UnidadeMedida,
                        familia.Quantidade.ToString("N4"),
                        familia.ValorUnitario.ToString("N3"),
                        familia.ValorDesconto.ToString("N2"),
                        (familia.ValorItem + familia.ValorDescontoRatiado).ToString("N2")
                    });

                // Inactive items get red text and strikeout applied to the row just added.
                if (!familia.Ativo)
                {
                    dgvItens.Rows[dgvItens.RowCount - 2].DefaultCellStyle.ForeColor = Color.Red;
                    dgvItens.Rows[dgvItens.RowCount - 2].DefaultCellStyle.ApplyStyle(style);
                }
            }
            dgvItens.AllowUserToAddRows = false;
        }

        private void FrmVendasVisualizacao_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
