/*
 * Icms settings held in ProdutoImpostoModel.IcmsInterno. It has the same fields as
 * ProdutoIcmsExternoModel plus a Csosn string. Percentages are plain decimals, and nothing here
 * bounds their range.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoIcmsInternoModel
    {
        public string CstSaida { get; set; }

        public decimal Aliquota { get; set; }

        public decimal PercentualDiferido { get; set; }

        public decimal BaseReducaoPercentual { get; set; }

        public ProdutoBaseReducaoTipoIcmsModel BaseReducaoTipo { get; set; }

        public ProdutoBaseReducaoStatusIcmsModel BaseReducaoStatus { get; set; }

        public ProdutoStatusIcmsModel Status { get; set; }

        public string Csosn { get; set; }
    }
}
