/*
 * Stores the fee percentage tied to one card and company for a given installment count.
 */
namespace RalsaLia.Financeiro.Applications.Models.ContasPagarReceber
{
    public class CartaoPercentualModel
    {
        public int CartaoPercentualId { get; set; }

        public int CartaoId { get; set; }

        public int EmpresaId { get; set; }

        public int QuantidadeParcelas { get; set; }

        public decimal PercentualTaxa { get; set; }
    }
}
