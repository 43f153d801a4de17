/*
 * Sold and cancelled states for a sales order.
 */
namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Status <see cref="VendaPedido"/>
    /// </summary>
    public enum EnumVendaPedidoStatus
    {
        PedidoVendido = 1,
        /// <summary>
        /// Alias sharing value 1.
        /// </summary>
        Ativo = PedidoVendido,
        PedidoCancelado = 2,
        Cancelado = PedidoCancelado
    }
}
