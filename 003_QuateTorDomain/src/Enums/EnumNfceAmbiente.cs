namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Ambiente da NFC-e, como no financeiro.
    /// </summary>
    public enum EnumNfceAmbiente
    {
        Producao = 1,
        Homologacao = 2
    }
}
