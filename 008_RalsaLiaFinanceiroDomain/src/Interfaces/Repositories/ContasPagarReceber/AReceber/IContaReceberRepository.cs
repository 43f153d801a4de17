/*
 * Stores and queries receivables: add, delete, change status, and list all of them or those for an
 * outgoing invoice. It mirrors IContaPagarRepository but has no incoming-invoice query.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber
{
    public interface IContaReceberRepository : IDisposable
    {
        ContaReceber Incluir(ContaReceber contaReceber);
        void Excluir(int contaReceberId, int empresaId);
        void AlterarStatus(int contasReceberId, int empresaId, ContaReceberSituacao contaReceberSituacao);
        IEnumerable<ContaReceber> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId, int empresaId);
        IEnumerable<ContaReceber> ObterTodos();
    }
}
