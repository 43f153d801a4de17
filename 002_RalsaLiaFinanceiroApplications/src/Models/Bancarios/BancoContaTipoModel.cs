/*
 * Bank account kinds numbered 0 to 3 in declaration order; Outros is 3.
 */
namespace RalsaLia.Financeiro.Applications.Models.Bancarios
{
    public enum BancoContaTipoModel
    {
        ContaCorrente,
        Poupanca,
        Aplicacao,
        Outros
    }
}
