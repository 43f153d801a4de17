/*
 * Declares tracking of CfeSincronismoFinanceiro records. Incluir returns the record, and errors
 * are added separately as CfeSincronismoFinanceiroHistoricoErro entries. Status changes are split
 * between the sync record, keyed by its id, and the venda.
 */
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Sats
{
    public interface ICfeSincronismoFinanceiroRepository
    {
        CfeSincronismoFinanceiro Incluir(CfeSincronismoFinanceiro csf);

        void IncluirHistoricoErro(CfeSincronismoFinanceiroHistoricoErro historico);

        void AlterarStatusSincronismo(long cfeSincronismoFinanceiroId, EnumCfeSincronismoStatus cfeSincronismoStatus);

        /// <summary>
        /// Has the same parameter types as IVendaRepository.DefinirStatus, declared here beside the
        /// sync operations.
        /// </summary>
        void AlterarStatusVenda(long vendaId, EnumVendaStatus vendaStatus);

        IEnumerable<CfeSincronismoFinanceiro> ObterTodos();

        IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorSincronismoStatus(EnumCfeSincronismoStatus status);

        CfeSincronismoFinanceiro ObterPorVendaId(long vendaId);
    }
}
