/*
 * Buyer presence: 1 in person, 4 home delivery; no other codes are defined.
 */
namespace RalsaLia.Financeiro.Domain.Domain.NotasFiscais.Saidas
{
    public enum NotaFiscalSaidaPresencialComprador
    {
        OperacaoPresencial = 1,
        EntregaEmDomicilio = 4
    }
}
