/*
 * Icms settings held in ProdutoImpostoModel.IcmsExterno: CstSaida, Aliquota, PercentualDiferido,
 * BaseReducaoPercentual with its BaseReducaoTipo and BaseReducaoStatus, and a Status.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoIcmsExternoModel
    {
        public string CstSaida { get; set; }

        public decimal Aliquota { get; set; }

        public decimal PercentualDiferido { get; set; }

        public decimal BaseReducaoPercentual { get; set; }

        public ProdutoBaseReducaoTipoIcmsModel BaseReducaoTipo { get; set; }

        public ProdutoBaseReducaoStatusIcmsModel BaseReducaoStatus { get; set; }

        public ProdutoStatusIcmsModel Status { get; set; }
    }
}
