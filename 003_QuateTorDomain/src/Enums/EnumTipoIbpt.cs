namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo da tabela IBPT, como no financeiro.
    /// </summary>
    public enum EnumTipoIbpt
    {
        NCM = 0,
        NBS = 1,
        LC116 = 2
    }
}
