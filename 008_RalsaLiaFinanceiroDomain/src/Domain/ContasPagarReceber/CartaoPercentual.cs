/*
 * Fee rate for one installment count of one card; CartaoId ties the row to Cartao.Percentuais.
 */
namespace RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber
{
    public class CartaoPercentual
    {
        public int CartaoPercentualId { get; set; }
        public int CartaoId { get; set; }
        public int EmpresaId { get; set; }
        public int QuantidadeParcelas { get; set; }
        public decimal PercentualTaxa { get; set; }
    }
}
