/*
 * Holds COFINS figures for one item as plain settable values. Nothing here works out ValorImposto
 * from Base and Aliquota.
 */
namespace RalsaLia.Common.Domain.Impostos
{
    public class Cofins
    {
        public string Cst { get; set; }
        public decimal Base { get; set; }
        public decimal Aliquota { get; set; }
        public decimal ValorImposto { get; set; }
        public decimal AliquotaReal { get; set; }
        public decimal Quantidade { get; set; }
    }
}
