namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Código de regime tributário (CRT) da empresa.
    /// </summary>
    public enum EnumRegimeTributario
    {
        SimplesNacional = 1,
        SIMPLES = SimplesNacional,
        RegimeNormal = 3,
        LucroPresumido = RegimeNormal,
        MEI = 4
    }
}
