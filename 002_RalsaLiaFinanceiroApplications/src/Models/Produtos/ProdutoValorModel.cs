/*
 * Four decimal price figures: PrecoCusto, ValorUltimaCompra, CustoMedio and PrecoVenda, each
 * defaulting to zero.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public class ProdutoValorModel
    {
        public decimal PrecoCusto { get; set; }
        public decimal ValorUltimaCompra { get; set; }
        public decimal CustoMedio { get; set; }
        public decimal PrecoVenda { get; set; }
    }
}
