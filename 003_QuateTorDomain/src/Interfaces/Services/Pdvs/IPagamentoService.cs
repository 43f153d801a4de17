/*
 * Works with the Pagamento records of a sale: include one, delete a batch, and set the finalized
 * or cancelled status for all payments of a vendaId. Reads cover id, closing, sale and payments
 * not yet used in a closing, the last two optionally grouped by FormaPagamento. Two decimal
 * helpers return the amount needed to settle a Venda and the change for a given sale value and
 * paid value.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;

namespace QuateTor.Domain.Interfaces.Services.Pdvs
{
    public interface IPagamentoService
    {
        Pagamento Incluir(Pagamento pagamento);
        void Excluir(IEnumerable<Pagamento> pagamentos);
        void DefinirStatusParaFinalizadoPorVendaId(long vendaId);
        void DefinirStatusParaCanceladoPorVendaId(long vendaId);
        Pagamento ObterPorId(long pagamentoId);
        IEnumerable<Pagamento> ObterPorFechamentoId(long fechamentoId);
        IEnumerable<Pagamento> ObterTodos();
        IEnumerable<Pagamento> ObterPorVenda(long vendaId);
        decimal ObterValorParaLiquidacaoTotal(Venda venda);
        decimal ObterValorDoTroco(decimal valorVenda, decimal valorPago);
        IEnumerable<Pagamento> ObterPagamentoNaoUtilizadoNoFechamento();
        IEnumerable<Pagamento> ObterPagamentoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento();
        IEnumerable<Pagamento> ObterPagamentoCanceladoNaoUtilizadoNoFechamentoAgrupadoPorFormaPagamento();
    }
}
