/*
 * A customer order record is either an order (0) or a quote (1).
 */
namespace RalsaLia.Financeiro.Domain.Domain.PedidosCliente
{
    public enum PedidoClienteTipoRegistro
    {
        Pedido = 0,
        Orcamento = 1,
    }
}
