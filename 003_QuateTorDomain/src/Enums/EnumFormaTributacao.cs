namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Forma de tributação do ICMS da empresa.
    /// </summary>
    public enum EnumFormaTributacao
    {
        Nenhum = 0,
        Entrada = 1,
        Saida = 3,
        Presumido = 4,
        RealSimplificado = 5
    }
}
