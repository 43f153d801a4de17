/*
 * Product kinds 0 to 5: finished, raw material, manufactured, service with CFOP, service without
 * CFOP, and square-metre.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum ProdutoTipo
    {
        Acabado = 0,
        MateriaPrima = 1,
        Industrializado = 2,
        ServicoComCFOP = 3,
        ServicoSemCFOP = 4,
        MetricoM2 = 5
    }
}
