/*
 * Tracks the financial synchronisation of NFC-e sales through one repository. The service turns
 * each named transition into a repository call with a fixed EnumNfceSincronismoStatus or
 * EnumVendaStatus value. Records can be included, have error history appended, move between
 * waiting, error, retry and synchronised states, and be listed per status. No status transition is
 * enforced here, so any status can be set from any other.
 */
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories.Nfces;
using QuateTor.Domain.Interfaces.Services.NFces;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Nfces
{
    public class NfceSincronismoFinanceiroService : INfceSincronismoFinanceiroService
    {
        private readonly INfceSincronismoFinanceiroRepository _nfceSincronismoFinanceiroRepository;
        public NfceSincronismoFinanceiroService(INfceSincronismoFinanceiroRepository nfceSincronismoFinanceiroRepository)
        {
            _nfceSincronismoFinanceiroRepository = nfceSincronismoFinanceiroRepository;
        }

        /// <summary>
        /// Returns the repository's result, which may differ from the object passed in.
        /// </summary>
        public NfceSincronismoFinanceiro Incluir(NfceSincronismoFinanceiro nfce)
        {
            return _nfceSincronismoFinanceiroRepository.Incluir(nfce);
        }

        /// <summary>
        /// Appends an error entry. The record's status does not change, so callers set the status
        /// separately.
        /// </summary>
        public void IncluirHistoricoErro(NfceSincronismoFinanceiroHistoricoErro historico)
        {
            _nfceSincronismoFinanceiroRepository.IncluirHistoricoErro(historico);
        }

        /// <summary>
        /// Each status setter differs only in the enum value it passes. Adding a state means adding
        /// a method that calls the same AlterarStatusSincronismo.
        /// </summary>
        public void AlterarStatusSincronismoParaErroAoTentarSincronizar(long nfceSincronismoFinanceiroId)
        {
            _nfceSincronismoFinanceiroRepository.AlterarStatusSincronismo(nfceSincronismoFinanceiroId, EnumNfceSincronismoStatus.ErroAoTentarSincronizar);
        }
        
        public void AlterarStatusSincronismoParaSincronizadoComSucesso(long nfceSincronismoFinanceiroId)
        {
            _nfceSincronismoFinanceiroRepository.AlterarStatusSincronismo(nfceSincronismoFinanceiroId, EnumNfceSincronismoStatus.SincronizadoComSucesso);
        }
        
        public void AlterarStatusSincronismoParaTentarSincronizarNovamente(long nfceSincronismoFinanceiroId)
        {
            _nfceSincronismoFinanceiroRepository.AlterarStatusSincronismo(nfceSincronismoFinanceiroId, EnumNfceSincronismoStatus.TentarSincronizarNovamente);
        }

        /// <summary>
        /// Changes the sale's status, not the synchronisation record's, even though it goes through
        /// the synchronisation repository.
        /// </summary>
        public void AlterarStatusVendaParaCancelada(long vendaId)
        {
            _nfceSincronismoFinanceiroRepository.AlterarStatusVenda(vendaId, EnumVendaStatus.Cancelado);
        }

        /// <summary>
        /// Removes by sale id. How many records this deletes is decided by the repository.
        /// </summary>
        public void ExcluirPorVenda(long vendaId)
        {
            _nfceSincronismoFinanceiroRepository.ExcluirPorVenda(vendaId);
        }

        public NfceSincronismoFinanceiro ObterPorVendaId(long vendaId)
        {
            return _nfceSincronismoFinanceiroRepository.ObterPorVendaId(vendaId);
        }

        public IEnumerable<NfceSincronismoFinanceiro> ObterTodos()
        {
            return _nfceSincronismoFinanceiroRepository.ObterTodos();
        }

        /// <summary>
        /// The four list methods share one repository query and differ only in the status filter.
        /// For example, ObterTodosPorStatusAguardando asks for AguardandoSincronismo.
        /// </summary>
        public IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorSincronizadoComSucesso()
        {
            return _nfceSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumNfceSincronismoStatus.SincronizadoComSucesso);
        }

        public IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorStatusAguardando()
        {
            return _nfceSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumNfceSincronismoStatus.AguardandoSincronismo);
        }

        public IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorStatusErro()
        {
            return _nfceSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumNfceSincronismoStatus.ErroAoTentarSincronizar);
        }

        public IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorStatusSincronizarNovamente()
        {
            return _nfceSincronismoFinanceiroRepository.ObterTodosPorSincronismoStatus(EnumNfceSincronismoStatus.TentarSincronizarNovamente);
        }
    }
}
