/*
 * Shows a read-only grid with one report row per product, sorted by description, and a button that
 * sends the grid to the Excel export. Rows are built when the form loads. Each row carries the
 * product's NCM code and exception, CSOSN and price, plus the CFOP that CalculaCfop gives a sale
 * item of that product under the selected company's configuration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Infra.Impressao.ValueObjects.Relatorios.Produtos;
using QuateTor.UI.Comum.Classes;

namespace QuateTor.UI.ConfiguradorPDV.Relatorios
{
    /// <summary>
    /// Product report: code, description, NCM, CSOSN, price and the CFOP a sale of the product gets
    /// for the selected company; it can be sent to a spreadsheet.
    /// </summary>
    public class FrmRelatorioProduto : Form
    {
        private readonly IProdutoService _produtoService = CompositionRoot.Resolve<IProdutoService>();
        public readonly DataGridView dgvProdutos = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FrmRelatorioProduto()
        {
            Text = "Relatório de Produtos";
            StartPosition = FormStartPosition.CenterScreen;
            Width = 1000;
            Height = 560;
            var btnExportar = new Button { Text = "Exportar para Excel", Dock = DockStyle.Bottom, Height = 32 };
            btnExportar.Click += (s, e) => ExportacaoExcel.ExportarGridExcel(dgvProdutos);
            Controls.Add(dgvProdutos);
            Controls.Add(btnExportar);
            Load += (s, e) => dgvProdutos.DataSource = ObterModelos().ToList();
        }

        public IEnumerable<ModeloProduto01> ObterModelos()
        {
            // One calculator serves every row.
            var calculaCfop = new CalculaCfop();
            // The query is lazy: rows and their CFOP are computed only when the caller enumerates,
            // which the Load handler does through ToList.
            return _produtoService.ObterTodos().OrderBy(x => x.Descricao).Select(x => new ModeloProduto01
            {
                ProdutoCodigo = x.Codigo,
                ProdutoDescricao = x.Descricao,
                NcmCodigo = x.Ncm?.Codigo,
                NcmExcecao = x.Ncm?.Excecao,
                Csosn = x.Csosn?.CsosnId,
                ValorVenda = x.ValorVenda,
                Cfop = calculaCfop.ObterCfop(new VendaItem { Produto = x }, FrmMain.empresaSelecionada.Configuracao).ToString()
            });
        }
    }
}
