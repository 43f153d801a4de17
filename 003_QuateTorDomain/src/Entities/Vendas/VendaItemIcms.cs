/*
 * Holds a sale item's ICMS figures: CST or CSOSN, origin, base reduction percentage, base, rate
 * and tax due.
 */
namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaItemIcms
    {
        public string Cst { get; set; }
        public string Csosn { get; set; }
        public string Origem { get; set; }
        public decimal ReducaoPercentual { get; set; }
        public decimal ValorBaseDeCalculo { get; set; }
        public decimal Aliquota { get; set; }
        public decimal ValorImpostoDevido { get; set; }
    }
}
