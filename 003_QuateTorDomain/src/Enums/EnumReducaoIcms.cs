namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo da redução da base do ICMS, como no financeiro.
    /// </summary>
    public enum EnumReducaoIcms
    {
        NaoUsa = 0,
        Em = 1,
        Para = 2
    }
}
