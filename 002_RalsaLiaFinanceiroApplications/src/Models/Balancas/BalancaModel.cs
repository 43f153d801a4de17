/*
 * Holds one Balanca setup: a description, an initial digit, digit counts for the product code and
 * the product value, decimal places for that value, and a type.
 */
namespace RalsaLia.Financeiro.Applications.Models.Balancas
{
    public class BalancaModel
    {
        public int BalancaId { get; set; }
        public string Descricao { get; set; }
        public int DigitoInicial { get; set; }
        public int QtdeDigitosCodigoProduto { get; set; }
        public int QtdeDigitosValorProduto { get; set; }
        public int QtdeCasasDecimaisValorProduto { get; set; }
        public BalancaTipoModel BalancaTipo { get; set; }
    }
}
