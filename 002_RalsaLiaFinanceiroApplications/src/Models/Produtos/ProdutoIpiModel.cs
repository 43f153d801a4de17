/*
 * Ipi settings: Cst, Status, Aliquota, BaseReducaoTipo and BaseReducaoStatus with a decimal
 * BaseReducaoPercentualModel, an Embutido choice and a ProdutoEnquadramentoIpiId reference.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoIpiModel
    {
        public string Cst { get; set; }

        public ProdutoStatusIpiModel Status { get; set; }

        public decimal Aliquota { get; set; }

        public ProdutoBaseReducaoTipoIpiModel BaseReducaoTipo { get; set; }

        public decimal BaseReducaoPercentualModel { get; set; }

        public ProdutoBaseReducaoStatusIpiModel BaseReducaoStatus { get; set; }

        public ProdutoIpiTipoEmbutidoModel Embutido { get; set; }

        public int ProdutoEnquadramentoIpiId { get; set; }
    }
}
