/*
 * Groups ICMS, PIS and COFINS data for a sale line; the constructor creates all three so none
 * starts null.
 */
namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaItemImposto
    {
        public VendaItemImposto()
        {
            Icms = new VendaItemIcms();
            Pis = new VendaItemPis();
            Cofins = new VendaItemCofins();
        }

        public VendaItemIcms Icms { get; set; }
        public VendaItemPis Pis { get; set; }
        public VendaItemCofins Cofins { get; set; }
    }
}
