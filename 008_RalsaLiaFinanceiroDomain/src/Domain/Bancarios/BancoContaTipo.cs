/*
 * Bank account kinds, using the same 0–3 codes noted on BancoConta.Tipo.
 */
namespace RalsaLia.Financeiro.Domain.Domain.Bancarios
{
    public enum BancoContaTipo
    {
        ContaCorrente = 0,

        Poupanca = 1,

        Aplicacao = 2,

        Outros = 3
    }
}
