namespace RalsaLia.Financeiro.Domain.Domain.PedidosCliente
{
    /// <summary>
    /// There is a gap, with nothing between 7 and 10. Keep the numbers explicit when adding
    /// members.
    /// </summary>
    public enum PedidoClienteStatus
    {
        Aberto = 0,
        Fechado = 1,
        /// <summary>
        /// Closing an order invoices it: the same stored value as Fechado.
        /// </summary>
        Faturado = Fechado,
        Cancelado = 2,
        Produzir = 3,
        SemSaldo = 4,
        Processar = 5,
        /// <summary>
        /// Faturado Parcial
        /// </summary>
        FaturadoParcial = 6,
        /// <summary>
        /// EM VENDA
        /// </summary>
        EmVenda = 7,
        Extraviado = 10,
        AguardandoPagamento = 11,
        ComandaLiberada = 12
    }
}
