/*
 * Describes a scale by its digit layout: starting digit, digit counts for product code and value,
 * value decimal places, and whether the value is a price or a weight.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Balancas
{
    public class Balanca
    {
        public int BalancaId { get; set; }
        public string Descricao { get; set; }
        public int DigitoInicial { get; set; }
        public int QtdeDigitosCodigoProduto { get; set; }
        public int QtdeDigitosValorProduto { get; set; }
        public int QtdeCasasDecimaisValorProduto { get; set; }
        public BalancaTipo BalancaTipo { get; set; }
    }
}
