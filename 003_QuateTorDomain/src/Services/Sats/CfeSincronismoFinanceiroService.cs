/*
 * Manages the financial sync records of Cfe sales through a single repository. Callers read
 * records filtered by sync status, then move each record to success, error or retry with the
 * status-changing methods, and can log error history for failed attempts. Each query and each
 * status change fixes its own EnumCfeSincronismoStatus value, so callers never pass a status. The
 * class keeps no state besides the repository.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Sats;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Sats;
using QuateTor.Domain.Interfaces.Services.Sats;

namespace QuateTor.Domain.Services.Sats
{
    public class CfeSincronismoFinanceiroService : ICfeSincronismoFinanceiroService
    {
        private readonly ICfeSincronismoFinanceiroRepository _cfeSincronismoFinanceiroRepository;

        public CfeSincronismoFinanceiroService(ICfeSincronismoFinanceiroRepository cfeSincronismoFinanceiroRepository)
        {
            _cfeSincronismoFinanceiroRepository = cfeSincronismoFinanceiroRepository;
        }

        /// <summary>
        /// Marks the record as failed, which places it in the set that ObterTodosPorStatusErro
        /// returns.
        /// </summary>
        public void AlterarStatusSincronismoParaErroAoTentarSincronizar(long cfeSincronismoFinanceiroId)
        {
            this._cfeSincronismoFinanceiroRepository.AlterarStatusSincronismo(cfeSincronismoFinanceiroId, EnumCfeSincronismoStatus.ErroAoTentarSincronizar);
        }

        public void AlterarStatusSincronismoParaSincronizadoComSucesso(long cfeSincronismoFinanceiroId)
        {
            this._cfeSincronismoFinanceiroRepository.AlterarStatusSincronismo(cfeSincronismoFinanceiroId, EnumCfeSincronismoStatus.SincronizadoComSucesso);
        }

        /// <summary>
        /// Marks the record for another attempt, which places it in the set that
        /// ObterTodosPorStatusSincronizarNovamente returns.
        /// </summary>
        public void AlterarStatusSincronismoParaTentarSincronizarNovamente(long cfeSincronismoFinanceiroId)
        {
            this._cfeSincronismoFinanceiroRepository.AlterarStatusSincronismo(cfeSincronismoFinanceiroId, EnumCfeSincronismoStatus.TentarSincronizarNovamente);
        }

        /// <summary>
        /// Unlike the other status changes, this takes a sale id and sets the sale's own status to
        /// Cancelado, not a sync record's status.
        /// </summary>
        public void AlterarStatusVendaParaCancelada(long vendaId)
        {
            this._cfeSincronismoFinanceiroRepository.AlterarStatusVenda(vendaId, EnumVendaStatus.Cancelado);
        }

        /// <summary>
        /// Returns the repository's result, not the argument passed in.
        /// </summary>
        public CfeSincronismoFinanceiro Incluir(CfeSincronismoFinanceiro csf)
        {
            return _cfeSincronismoFinanceiroRepository.Incluir(csf);
        }

        /// <summary>
        /// Only stores the error entry; changing the record's status is a separate call.
        /// </summary>
        public void IncluirHistoricoErro(CfeSincronismoFinanceiroHistoricoErro historico)
        {
            this._cfeSincronismoFinanceiroRepository.IncluirHistoricoErro(historico);
        }

        public IEnumerable<CfeSincronismoFinanceiro> ObterTodos()
        {
            return _cfeSincronismoFinanceiroRepository.ObterTodos();
        }

        /// <summary>
        /// Returns the records still waiting to sync, those with status AguardandoSincronismo.
        /// </summary>
        public IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorStatusAguardando()
        {
            return _cfeSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumCfeSincronismoStatus.AguardandoSincronismo);
        }

        public IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorStatusErro()
        {
            return _cfeSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumCfeSincronismoStatus.ErroAoTentarSincronizar);
        }

        public IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorSincronizadoComSucesso()
        {
            return _cfeSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumCfeSincronismoStatus.SincronizadoComSucesso);
        }

        public IEnumerable<CfeSincronismoFinanceiro> ObterTodosPorStatusSincronizarNovamente()
        {
            return _cfeSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumCfeSincronismoStatus.TentarSincronizarNovamente);
        }

        public CfeSincronismoFinanceiro ObterPorVendaId(long vendaId)
        {
            return this._cfeSincronismoFinanceiroRepository.ObterPorVendaId(vendaId);
        }
    }
}
