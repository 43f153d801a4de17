/*
 * Record kind by declaration order: Pedido is 0 and Orcamento is 1.
 */
namespace RalsaLia.Financeiro.Applications.Models.PedidosCliente
{
    public enum PedidoClienteTipoRegistroModel
    {
        Pedido,
        Orcamento
    }
}
