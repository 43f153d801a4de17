/*
 * Icms settings held as ProdutoImposto.IcmsExterno, with the same fields as ProdutoIcmsInterno
 * except that it has no Csosn.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoIcmsExterno
    {
        public string CstSaida { get; set; }
        public decimal Aliquota { get; set; }
        public decimal PercentualDiferido { get; set; }
        public decimal BaseReducaoPercentual { get; set; }
        public ProdutoBaseReducaoTipoIcms BaseReducaoTipo { get; set; }
        public ProdutoBaseReducaoStatusIcms BaseReducaoStatus { get; set; }
        public ProdutoStatusIcms Status { get; set; }
    }
}
