/*
 * Classification kinds by declaration order: NCM is 0, NBS is 1 and LC116 is 2.
 */
namespace RalsaLia.Financeiro.Applications.Models.Produtos
{
    public enum IbptTipoModel
    {
        NCM,
        NBS,
        LC116
    }
}
