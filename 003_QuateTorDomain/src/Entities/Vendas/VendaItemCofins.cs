/*
 * Holds a sale item's COFINS figures: CST, base, percentage rate, AliquotaReal, quantity sold and
 * tax due.
 */
namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaItemCofins
    {
        public string Cst { get; set; }
        public decimal ValorBaseDeCalculo { get; set; }
        public decimal AliquotaPercetual { get; set; }
        public decimal AliquotaReal { get; set; }
        public decimal QuantidadeVendida { get; set; }
        public decimal ValorImpostoDevido { get; set; }
    }
}
