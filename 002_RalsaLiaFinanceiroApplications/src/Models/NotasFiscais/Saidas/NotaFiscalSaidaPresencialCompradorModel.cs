namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    /// <summary>
    /// Only the values 1 and 4 are defined, so a cast from 2 or 3 is undefined.
    /// </summary>
    public enum NotaFiscalSaidaPresencialCompradorModel
    {
        OperacaoPresencial = 1,
        EntregaEmDomicilio = 4
    }
}
