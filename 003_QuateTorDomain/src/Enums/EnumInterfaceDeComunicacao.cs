namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Porta da impressora, gravada pelo nome.
    /// </summary>
    public enum EnumInterfaceDeComunicacao
    {
        USB = 0,
        COM1 = 1,
        COM2 = 2,
        COM3 = 3,
        COM4 = 4,
        LPT1 = 5,
        TCP = 6
    }
}
