namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Operação registrada no controle de integração.
    /// </summary>
    public enum EnumOperacaoSql
    {
        Insert = 1,
        Update = 2,
        Delete = 3,
        DeleteAll = 4
    }
}
