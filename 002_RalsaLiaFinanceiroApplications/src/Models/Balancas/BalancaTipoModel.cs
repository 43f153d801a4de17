/*
 * Scale type by declaration order: Preco is 0 and Peso is 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.Balancas
{
    public enum BalancaTipoModel
    {
        Preco,
        Peso
    }
}
