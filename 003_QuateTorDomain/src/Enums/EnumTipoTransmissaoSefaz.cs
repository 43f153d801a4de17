namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Como a venda chega à SEFAZ: pelo SAT (CF-e) ou pelo gerenciador de NFC-e.
    /// </summary>
    public enum EnumTipoTransmissaoSefaz
    {
        SAT = 1,
        Sat = SAT,
        STANDARD = SAT,
        Gerenciador = 2,
        NFce = Gerenciador,
        OFFLINE = Gerenciador,
        HOMOLOGACAO = 3,
        Contingencia = 4
    }
}
