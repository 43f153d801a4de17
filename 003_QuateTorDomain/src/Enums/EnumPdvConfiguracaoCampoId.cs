namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Ids dos campos de configuração do PDV (pdv_configuracao_campos).
    /// </summary>
    public enum EnumPdvConfiguracaoCampoId
    {
        Pacote = 3
    }
}
