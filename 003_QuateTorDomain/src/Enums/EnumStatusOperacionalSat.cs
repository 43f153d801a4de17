namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Estado operacional do SAT, lido pelo nome.
    /// </summary>
    public enum EnumStatusOperacionalSat
    {
        Desbloqueado = 0,
        BloqueadoSefaz = 1,
        BloqueadoContribuinte = 2,
        BloqueadoAutonomo = 3,
        BloqueadoDesativacao = 4
    }
}
