namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Como o cartão é recebido. The conversions from and to the ERP's card parse the ERP's names
    /// (AVista, Parcelado); Cartao and Credito are the same values.
    /// </summary>
    public enum EnumCartaoClienteTipoRecebimento
    {
        AVista = 0,
        Parcelado = 1,
        Cartao = AVista,
        Credito = Parcelado
    }
}
