namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Situação do envio de uma NFC-e ao financeiro.
    /// </summary>
    public enum EnumNfceSincronismoStatus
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
