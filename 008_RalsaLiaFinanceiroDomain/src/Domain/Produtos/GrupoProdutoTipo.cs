/*
 * Product group kind: 0 analytic, 1 synthetic.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum GrupoProdutoTipo
    {
        Analitica = 0,
        Sintetica = 1
    }
}
