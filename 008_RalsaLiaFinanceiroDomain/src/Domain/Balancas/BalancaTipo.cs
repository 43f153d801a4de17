/*
 * Two kinds of scale value, stored as int: price 0, weight 1.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Balancas
{
    public enum BalancaTipo : int
    {
        Preco = 0,
        Peso = 1
    }
}
