namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Como o cartão é recebido.
    /// </summary>
    public enum EnumCartaoClienteTipoRecebimento
    {
        Cartao = 0,
        Credito = 1
    }
}
