/*
 * Icms settings held as ProdutoImposto.IcmsInterno: output CST, rate, deferred share, base
 * reduction with its type and status, a status, and a Csosn code.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoIcmsInterno
    {
        public string CstSaida { get; set; }
        public decimal Aliquota { get; set; }
        public decimal PercentualDiferido { get; set; }
        public decimal BaseReducaoPercentual { get; set; }
        public ProdutoBaseReducaoTipoIcms BaseReducaoTipo { get; set; }
        public ProdutoBaseReducaoStatusIcms BaseReducaoStatus { get; set; }
        public ProdutoStatusIcms Status { get; set; }
        public string Csosn { get; set; }
    }
}
