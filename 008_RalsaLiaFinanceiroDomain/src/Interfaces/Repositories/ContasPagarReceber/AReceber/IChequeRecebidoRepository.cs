/*
 * Adds, deletes and lists received cheques, with each single-record call taking a cheque id
 * together with EmpresaId. The by-invoice lookup returns one cheque, not a list.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber
{
    public interface IChequeRecebidoRepository : IDisposable
    {
        ChequeRecebido Incluir(ChequeRecebido chequeRecebido);
        void Excluir(int chequeRecebidoId, int empresaId);
        ChequeRecebido ObterPorNotaFiscalSaidaId(int chequeRecebidoId, int empresaId);
        IEnumerable<ChequeRecebido> ObterTodos();
    }
}
