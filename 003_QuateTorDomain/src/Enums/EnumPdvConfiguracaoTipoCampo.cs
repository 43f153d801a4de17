namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo do valor de um campo de configuração do PDV.
    /// </summary>
    public enum EnumPdvConfiguracaoTipoCampo
    {
        Texto = 0,
        Numerico = 1,
        Data = 2
    }
}
