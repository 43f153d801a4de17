/*
 * Stores and queries payables: add, change status, delete, and list all of them or those linked to
 * an outgoing or incoming invoice. Each single-record operation is scoped by the record id
 * together with EmpresaId.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.APagar;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.APagar
{
    public interface IContaPagarRepository : IDisposable
    {
        ContaPagar Incluir(ContaPagar contaPagar);
        void AlterarStatus(int contasPagarId, int empresaId, ContaPagarSituacao contaPagarSituacao);
        void Excluir(int contaPagarId, int empresaId);
        IEnumerable<ContaPagar> ObterTodosPorNotaFiscalSaida(int notaFiscalSaidaId, int empresaId);
        IEnumerable<ContaPagar> ObterTodosPorNotaFiscalEntrada(int notaFiscalEntradaId, int empresaId);
        IEnumerable<ContaPagar> ObterTodos();
    }
}
