namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo de cartão de um pagamento; its values are the payment-method codes (3 credit, 4 debit)
    /// that FrmPagamento matches a card with.
    /// </summary>
    public enum EnumTipoCartao
    {
        Credito = 3,
        Debito = 4
    }
}
