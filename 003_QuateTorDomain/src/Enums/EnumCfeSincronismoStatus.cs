namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação do envio de um CF-e ao financeiro.
    /// </summary>
    public enum EnumCfeSincronismoStatus
    {
        AguardandoSincronismo = 0,
        Pendente = AguardandoSincronismo,
        ErroAoTentarSincronizar = 1,
        SincronizadoComSucesso = 2,
        Sincronizado = SincronizadoComSucesso,
        TentarSincronizarNovamente = 3
    }
}
