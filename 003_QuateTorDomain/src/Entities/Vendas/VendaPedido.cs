/*
 * Links a sale to an order by their ids, with a status and an order type.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Entities.Vendas
{
    public class VendaPedido
    {
        public long VendaPedidoId { get; set; }
        public long VendaId { get; set; }
        public long PedidoId { get; set; }
        public EnumVendaPedidoStatus Status { get; set; }
        public EnumVendaPedidoTipo TipoPedido { get; set; }
    }
}
