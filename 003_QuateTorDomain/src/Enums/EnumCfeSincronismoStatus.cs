namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação do envio de um CF-e ao financeiro.
    /// </summary>
    public enum EnumCfeSincronismoStatus
    {
        AguardandoSincronismo = 0,
        // A sale's sync is pending from its sale on, and listed as not synced until it succeeds.
        Pendente = 1,
        ErroAoTentarSincronizar = Pendente,
        SincronizadoComSucesso = 2,
        Sincronizado = SincronizadoComSucesso,
        TentarSincronizarNovamente = 3
    }
}
