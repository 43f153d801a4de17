/*
 * Invoice direction: 0 outgoing, 1 incoming.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais
{
    public enum TipoNotaFiscal
    {
        Saida = 0,
        Entrada = 1
    }
}
