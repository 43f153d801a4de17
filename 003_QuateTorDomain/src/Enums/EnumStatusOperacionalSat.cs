namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Estado operacional do SAT, o código que o equipamento informa (0 a 4); os sublinhados dos
    /// nomes são mostrados como espaços.
    /// </summary>
    public enum EnumStatusOperacionalSat
    {
        Desbloqueado = 0,
        Bloqueio_Sefaz = 1,
        Bloqueio_Contribuinte = 2,
        Bloqueio_Autonomo = 3,
        Bloqueio_Desativacao = 4
    }
}
