namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo do arquivo de CF-e.
    /// </summary>
    public enum EnumTipoCfe
    {
        Venda = 1,
        Cancelamento = 2
    }
}
