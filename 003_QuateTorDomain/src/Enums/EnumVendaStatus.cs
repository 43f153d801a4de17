/*
 * Sale lifecycle states, numbered 0 to 6: none, open, payment, finalized, transmitting, sent and
 * cancelled.
 */
namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Status da venda
    /// </summary>
    public enum EnumVendaStatus
    {
        Nenhum = 0,
        Aberto = 1,
        Aberta = Aberto,
        NaoFinalizada = Aberto,
        Pagamento = 2,
        FinalizarPagamento = Pagamento,
        Finalizado = 3,
        FecharPdv = Finalizado,
        Transmitindo = 4,
        EmFinalizacao = Transmitindo,
        Enviado = 5,
        EmitidaNaoEnviada = Enviado,
        /// <summary>
        /// Upper-case alias of Enviado (5), not of Finalizado (3).
        /// </summary>
        FINALIZADO = Enviado,
        Cancelado = 6,
        CANCELADO = Cancelado,
        Cancelada = Cancelado,
        CanceladoComNota = Cancelado
    }
}
