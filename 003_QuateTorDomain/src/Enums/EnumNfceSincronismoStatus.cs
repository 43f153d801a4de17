namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação do envio de uma NFC-e ao financeiro.
    /// </summary>
    public enum EnumNfceSincronismoStatus
    {
        AguardandoSincronismo = 0,
        Pendente = AguardandoSincronismo,
        ErroAoTentarSincronizar = 1,
        SincronizadoComSucesso = 2,
        Sincronizado = SincronizadoComSucesso,
        TentarSincronizarNovamente = 3
    }
}
