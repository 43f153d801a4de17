namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Perfil do operador de caixa.
    /// </summary>
    public enum EnumTipoOperador
    {
        Operador = 1,
        Supervisor = 2,
        Gerente = 3
    }
}
