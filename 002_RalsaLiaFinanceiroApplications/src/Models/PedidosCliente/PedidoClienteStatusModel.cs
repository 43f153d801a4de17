/*
 * Aberto through EmVenda take 0 to 7 by order. No member holds 8 or 9, and the last three are set
 * explicitly to 10, 11 and 12.
 */
namespace RalsaLia.Financeiro.Applications.Models.PedidosCliente
{
    public enum PedidoClienteStatusModel
    {
        Aberto,
        Fechado,
        Cancelado,
        Produzir,
        SemSaldo,
        Processar,
        FaturadoParcial,
        EmVenda,
        Extraviado = 10,
        AguardandoPagamento = 11,
        ComandaLiberada = 12
    }
}
