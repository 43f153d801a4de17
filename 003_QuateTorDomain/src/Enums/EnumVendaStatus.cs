namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Status da venda
    /// </summary>
    public enum EnumVendaStatus
    {
        /// <summary>
        /// Nenhum is 0, the default for an unset field; the others follow the sale's order.
        /// </summary>
        Nenhum = 0,
        Aberto = 1,
        Pagamento = 2,
        Finalizado = 3,
        Transmitindo = 4,
        Enviado = 5,
        Cancelado = 6
    }
}
