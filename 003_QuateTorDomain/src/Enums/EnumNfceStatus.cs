namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação de uma NFC-e.
    /// </summary>
    public enum EnumNfceStatus
    {
        Autorizada = 1,
        Cancelada = 2
    }
}
