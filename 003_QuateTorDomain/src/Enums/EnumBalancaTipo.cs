namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// O que a etiqueta da balança traz, como no financeiro.
    /// </summary>
    public enum EnumBalancaTipo
    {
        PorPreco = 0,
        PorPeso = 1,
        Peso = PorPeso,
        PorUnidade = 2
    }
}
