/*
 * Holds ICMS figures as plain settable values, carrying both a Cst and a Csosn string. No field is
 * computed or checked here.
 */
namespace RalsaLia.Common.Domain.Impostos
{
    public class Icms
    {
        public string Cst { get; set; }
        public string Csosn { get; set; }
        public decimal Base { get; set; }
        public decimal Aliquota { get; set; }
        public decimal ValorImposto { get; set; }
        public decimal Isento { get; set; }
        public decimal Outros { get; set; }
    }
}
