/*
 * Tracks the financial sync of CF-e sales through CfeSincronismoFinanceiro records and matches the
 * NFC-e interface member for member, except that it has no delete by sale. Records are created and
 * error history is appended. Status moves by record id to error, retry or success, and records can
 * be listed per status. Cancellation and lookup use vendaId.
 */
using QuateTor.Domain.Entities.Sats;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Sats
{
    public interface ICfeSincronismoFinanceiroService
    {
        CfeSincronismoFinanceiro Incluir(CfeSincronismoFinanceiro csf);
        void IncluirHistoricoErro(CfeSincronismoFinanceiroHistoricoErro historico);
        void AlterarStatusSincronismoParaErroAoTentarSincronizar(long cfeSincronismoFinanceiroId);
        void AlterarStatusSincronismoParaTentarSincronizarNovamente(long cfeSincronismoFinanceiroId);
        void AlterarStatusSincronismoParaSincronizadoComSucesso(long cfeSincronismoFinanceiroId);
        void AlterarStatusVendaParaCancelada(long vendaId);
        IEnumerable<CfeSincronismoFinanceiro> ObterTodos();
        IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorStatusAguardando();
        IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorStatusErro();
        IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorStatusSincronizarNovamente();
        IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorSincronizadoComSucesso();
        CfeSincronismoFinanceiro ObterPorVendaId(long vendaId);
    }
}
