/*
 * Product kinds are numbered 0 to 5 as listed, from Acabado at 0 to MetricoM2 at 5.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoTipoModel
    {
        Acabado,
        MateriaPrima,
        Industrializado,
        ServicoComCFOP,
        ServicoSemCFOP,
        MetricoM2
    }
}
