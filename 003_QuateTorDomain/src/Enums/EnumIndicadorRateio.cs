namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Indicador de rateio do desconto sobre subtotal do ISSQN, gravado pelo nome.
    /// </summary>
    public enum EnumIndicadorRateio
    {
        N = 0,
        S = 1,
        Todos = S
    }
}
