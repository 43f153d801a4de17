/*
 * Service contract for ContaPagar. It inserts, applies three status transitions, deletes, and
 * lists by output invoice or input invoice.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.APagar
{
    public interface IContaPagarService : IDisposable
    {
        ContaPagar Incluir(ContaPagar contaPagar);
        /// <summary>
        /// Each status change names its target state and is scoped by account id and company id.
        /// </summary>
        void AlterarStatusParaAberto(int contasPagarId, int empresaId);
        void AlterarStatusParaPago(int contasPagarId, int empresaId);
        void AlterarStatusParaCancelado(int contasPagarId, int empresaId);
        void Excluir(int contaPagarId, int empresaId);
        IEnumerable<ContaPagar> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId, int empresaId);
        IEnumerable<ContaPagar> ObterTodosPorNotaFiscalEntrada(int notaFiscalEntradaId, int empresaId);
        IEnumerable<ContaPagar> ObterTodos();
    }
}
