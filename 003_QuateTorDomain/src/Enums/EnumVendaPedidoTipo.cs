namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Tipo de <see cref="VendaPedido"/>
    /// </summary>
    public enum EnumVendaPedidoTipo
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no defined order type.
        /// </summary>
        PedidoNormal = 1,
        Pedido = PedidoNormal,
        PedidoComanda = 2,
        Comanda = PedidoComanda,
        Orcamento = 3
    }
}
