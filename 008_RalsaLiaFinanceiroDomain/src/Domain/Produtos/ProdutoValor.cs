/*
 * A product's cost price, last purchase value, average cost and sale price.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public class ProdutoValor
    {
        public decimal PrecoCusto { get; set; }
        public decimal ValorUltimaCompra { get; set; }
        public decimal CustoMedio { get; set; }
        public decimal PrecoVenda { get; set; }
    }
}
