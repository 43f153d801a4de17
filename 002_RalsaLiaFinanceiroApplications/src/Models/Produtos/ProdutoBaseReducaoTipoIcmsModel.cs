/*
 * Reduction mode by declaration order: NaoUsa is 0, Em is 1 and Para is 2.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum ProdutoBaseReducaoTipoIcmsModel
    {
        NaoUsa,
        Em,
        Para
    }
}
