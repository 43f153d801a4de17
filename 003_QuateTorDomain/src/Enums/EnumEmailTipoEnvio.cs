namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Quando os XMLs são enviados por e-mail.
    /// </summary>
    public enum EnumEmailTipoEnvio
    {
        NaoEnviar = 0,
        Perguntar = 1,
        Sempre = 2,
        Manual = 3
    }
}
