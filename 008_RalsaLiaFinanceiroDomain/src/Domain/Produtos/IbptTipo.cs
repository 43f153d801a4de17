/*
 * IBPT table kind: NCM, NBS or LC116 code, numbered 0 to 2.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Produtos
{
    public enum IbptTipo
    {
        NCM = 0,
        NBS = 1,
        LC116 = 2
    }
}
