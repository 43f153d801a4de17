/*
 * Tracks the financial sync of NFC-e sales through NfceSincronismoFinanceiro records. A record is
 * created with Incluir, and error history entries are appended separately. Each record moves by
 * its long id among error, retry and success statuses, and records can be listed per status. The
 * cancel, delete and lookup members take a vendaId instead of the record id, so the two long keys
 * must not be swapped.
 */
using QuateTor.Domain.Entities.Nfces;

namespace QuateTor.Domain.Interfaces.Services.NFces
{
    public interface INfceSincronismoFinanceiroService
    {
        NfceSincronismoFinanceiro Incluir(NfceSincronismoFinanceiro csf);
        void IncluirHistoricoErro(NfceSincronismoFinanceiroHistoricoErro historico);
        void AlterarStatusSincronismoParaErroAoTentarSincronizar(long nfceSincronismoFinanceiroId);
        void AlterarStatusSincronismoParaTentarSincronizarNovamente(long nfceSincronismoFinanceiroId);
        void AlterarStatusSincronismoParaSincronizadoComSucesso(long nfceSincronismoFinanceiroId);
        void AlterarStatusVendaParaCancelada(long vendaId);
        void ExcluirPorVenda(long vendaId);
        System.Collections.Generic.IEnumerable<NfceSincronismoFinanceiro> ObterTodos();
        System.Collections.Generic.IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorStatusAguardando();
        System.Collections.Generic.IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorStatusErro();
        System.Collections.Generic.IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorStatusSincronizarNovamente();
        System.Collections.Generic.IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorSincronizadoComSucesso();
        NfceSincronismoFinanceiro ObterPorVendaId(long vendaId);
            }
}
