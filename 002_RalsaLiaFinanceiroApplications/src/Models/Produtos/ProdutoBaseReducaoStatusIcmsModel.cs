/*
 * NaoUsa is 0 and Isento is set to 2, so Outros follows as 3; no member holds 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoBaseReducaoStatusIcmsModel
    {
        NaoUsa,
        Isento = 2,
        Outros
    }
}
