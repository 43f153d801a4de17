/*
 * Service contract for ContaReceber. It inserts, cancels, deletes and lists, and each
 * single-record write is scoped by account id and company id.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber.AReceber
{
    public interface IContaReceberService : IDisposable
    {
        ContaReceber Incluir(ContaReceber contaReceber);
        void Cancelar(int contasReceberId, int empresaId);
        void Excluir(int contaReceberId, int empresaId);
        /// <summary>
        /// Listing by output invoice also requires the company id.
        /// </summary>
        IEnumerable<ContaReceber> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId, int empresaId);
        IEnumerable<ContaReceber> ObterTodos();
    }
}
