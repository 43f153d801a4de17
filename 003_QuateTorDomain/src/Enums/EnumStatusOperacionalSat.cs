namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Estado operacional do SAT, lido pelo nome.
    /// </summary>
    public enum EnumStatusOperacionalSat
    {
        /// <summary>An estado the device reports that is not one of the others, which stops the PDV.</summary>
        Bloqueado = 0,
        Desbloqueado = 1,
        BloqueadoSefaz = 2,
        BloqueadoContribuinte = 3,
        BloqueadoAutonomo = 4,
        BloqueadoDesativacao = 5
    }
}
