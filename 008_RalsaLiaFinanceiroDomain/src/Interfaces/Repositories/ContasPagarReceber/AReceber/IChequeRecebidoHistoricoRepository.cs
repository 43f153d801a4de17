/*
 * Adds and reads history notes for received cheques. Excluir and the filtered list both key on a
 * cheque id plus EmpresaId rather than on a note id.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber.AReceber;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber.AReceber
{
    public interface IChequeRecebidoHistoricoRepository : IDisposable
    {
        ChequeRecebidoHistorico Incluir(ChequeRecebidoHistorico chequeRecebidoHistorico);
        void Excluir(int chequeRecebidoId, int empresaId);
        IEnumerable<ChequeRecebidoHistorico> ObterTodosPorChequeIdEEmpresaId(int chequeRecebidoId, int empresaId);
        IEnumerable<ChequeRecebidoHistorico> ObterTodos();
    }
}
