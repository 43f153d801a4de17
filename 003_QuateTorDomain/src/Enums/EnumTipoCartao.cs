namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo de cartão de um pagamento.
    /// </summary>
    public enum EnumTipoCartao
    {
        Credito = 1,
        Debito = 2
    }
}
