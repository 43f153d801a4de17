namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Regra de cálculo do item no CF-e (indRegra): A arredondamento, T truncamento.
    /// </summary>
    public enum EnumRegraCalculo
    {
        A = 0,
        T = 1
    }
}
