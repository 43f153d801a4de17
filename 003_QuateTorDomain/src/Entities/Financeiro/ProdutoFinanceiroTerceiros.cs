/*
 * Pairs a product with its PDV integration control entry; the constructor creates both, so neither
 * property is null on a fresh instance.
 */
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Entities.Financeiro
{
    public class ProdutoFinanceiroTerceiros
    {
        public ProdutoFinanceiroTerceiros()
        {
            Produto = new Produto();
            ControleIntegracaoPdv = new ControleIntegracaoPdv();
        }

        public Produto Produto { get; set; }
        public ControleIntegracaoPdv ControleIntegracaoPdv { get; set; }
    }
}
