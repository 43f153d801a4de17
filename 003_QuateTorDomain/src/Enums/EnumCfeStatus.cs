namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação de um CF-e ou NFC-e emitido.
    /// </summary>
    public enum EnumCfeStatus
    {
        Gerado = 1,
        Aprovada = Gerado,
        Cancelado = 2,
        Cancelada = Cancelado,
        Excluido = 3,
        Excluida = Excluido
    }
}
