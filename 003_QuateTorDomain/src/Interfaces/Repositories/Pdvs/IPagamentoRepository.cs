/*
 * Declares how Pagamento and PagamentoCartaoCliente records are stored. Each insert returns the
 * object it stored. Changes and removals are void and are keyed by long ids, except Excluir, which
 * takes a whole sequence of payments.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.FluxosCaixa.Pagamentos;
using QuateTor.Domain.Enums;
using System;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IPagamentoRepository
    {
        Pagamento Incluir(Pagamento pagamento);
        PagamentoCartaoCliente IncluirPagamentoCartaoCliente(PagamentoCartaoCliente pgCartaoCliente);

        /// <summary>
        /// Takes a long id rather than a Pagamento, and the parameter is named after a fluxo de
        /// caixa payment.
        /// </summary>
        void UnirPagamentoNoFechamento(long fluxoCaixaPagamentoId);
        void Excluir(IEnumerable<Pagamento> pagamentos);
        void ExcluirPagamentoCartaoCliente(long pagamentosCartaoClienteId);

        /// <summary>
        /// Keyed by vendaId rather than by a payment id, so the call is addressed per sale.
        /// </summary>
        void AlterarStatusPagamentoPorVendaId(long vendaId, EnumPagamentoStatus status);

        void DesativarPagamentoCartaoCliente(long pagamentosCartaoClienteId);

        Pagamento ObterPorId(long pagamentoId);

        IEnumerable<Pagamento> ObterPorFechamentoId(long fechamentoId);

        IEnumerable<Pagamento> ObterTodos();

        IEnumerable<Pagamento> ObterPorVenda(long vendaId);

        IEnumerable<Pagamento> ObterPagamentoNaoUtilizadoNoFechamento();

        IEnumerable<Pagamento> ObterPorPeriodo(DateTime dataInicial, DateTime dataFinal);
    }
}
