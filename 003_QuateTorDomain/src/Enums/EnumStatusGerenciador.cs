namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação do gerenciador de NFC-e visto pelo PDV.
    /// </summary>
    public enum EnumStatusGerenciador
    {
        Desconhecido = 0,
        Ativo = 1,
        Fechado = 2,
        Reservado = 3,
        Preparado = 4,
        EmUso = 5
    }
}
