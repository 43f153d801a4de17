namespace RalsaLia.Financeiro.Applications.Models.NotasFiscais.Saidas
{
    /// <summary>
    /// The buyer's presence as the NFC-e states it (indPres): 1 in person, 2 over the internet,
    /// 4 home delivery.
    /// </summary>
    public enum NotaFiscalSaidaPresencialCompradorModel
    {
        OperacaoPresencial = 1,
        Presencial = OperacaoPresencial,
        OperacaoNaoPresencialInternet = 2,
        EntregaEmDomicilio = 4,
        Nfce_Entrega_Domicilio = EntregaEmDomicilio
    }
}
