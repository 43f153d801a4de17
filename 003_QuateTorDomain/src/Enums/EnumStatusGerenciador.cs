namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação do gerenciador de NFC-e visto pelo PDV.
    /// </summary>
    public enum EnumStatusGerenciador
    {
        Desconhecido = 0,
        /// <summary>Ready to transmit (the manager's AbertoSefazOn); the sale screen shows it as "pronto".</summary>
        Fechado = 1,
        Ativo = Fechado,
        Reservado = 2,
        Preparado = 3,
        EmUso = 4
    }
}
