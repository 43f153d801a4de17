namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo de cartão aceito.
    /// </summary>
    public enum EnumCartaoClienteTipoCartao
    {
        CreditoTodos = 1,
        Debito = 2,
        Maquineta = 3
    }
}
