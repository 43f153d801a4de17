namespace QuateTor.UI.Comum.Options
{
    /// <summary>
    /// Ids of the pdv_configuracao_campo rows (database/pdv.sql) that the configuration screens write.
    /// </summary>
    public enum PdvConfiguracaoCampoOption
    {
        TransmissaoNoSatEhDe = 1,
        UtilizarFinanceiro = 7,
        SincronizarFinanceiro = 10,
        EhServidorPdv = 11,
        UtilizadoPorTerceiros = 12
    }
}
