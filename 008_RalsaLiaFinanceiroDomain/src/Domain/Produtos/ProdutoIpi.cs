/*
 * Ipi settings for a product: CST, status, rate, base reduction type, percentage and status, the
 * embedded mode and a ProdutoEnquadramentoIpiId reference.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoIpi
    {
        public string Cst { get; set; }
        public ProdutoStatusIpi Status { get; set; }
        public decimal Aliquota { get; set; }
        public ProdutoBaseReducaoTipoIpi BaseReducaoTipo { get; set; }
        public decimal BaseReducaoPercentual { get; set; }
        public ProdutoBaseReducaoStatusIpi BaseReducaoStatus { get; set; }
        public ProdutoIpiTipoEmbutido Embutido { get; set; }
        public int ProdutoEnquadramentoIpiId { get; set; }
    }
}
