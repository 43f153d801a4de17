using System.Collections.Generic;
using QuateTor.Domain.Entities.Nfces;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Interfaces.Repositories.Nfces
{
    /// <summary>
    /// Tracks the sync of each sale to the finance system. The sync record has its own status, set
    /// by AlterarStatusSincronismo, while AlterarStatusVenda sets the sale's EnumVendaStatus.
    /// ObterPorVendaId returns a single record per sale.
    /// </summary>
    public interface INfceSincronismoFinanceiroRepository
    {
        /// <summary>
        /// Incluir um novo sincronismo
        /// </summary>
        NfceSincronismoFinanceiro Incluir(NfceSincronismoFinanceiro csf);

        /// <summary>
        /// Incluir login histórico erro
        /// </summary>
        void IncluirHistoricoErro(NfceSincronismoFinanceiroHistoricoErro historico);

        /// <summary>
        /// Alterar o status do sincronismo
        /// </summary>
        void AlterarStatusSincronismo(long nfceSincronismoFinanceiroId, EnumNfceSincronismoStatus hfceSincronismoStatus);

        /// <summary>
        /// Alterar o status da venda
        /// </summary>
        void AlterarStatusVenda(long vendaId, EnumVendaStatus vendaStatus);

        /// <summary>
        /// Excluir o sincronismo por venda
        /// </summary>
        void ExcluirPorVenda(long vendaId);

        /// <summary>
        /// Obter todos os sincronismos
        /// </summary>
        IEnumerable<NfceSincronismoFinanceiro> ObterTodos();

        /// <summary>
        /// Obter todos os registros de todos com o status informado
        /// </summary>
        IEnumerable<NfceSincronismoFinanceiro> ObterTodosPorSincronismoStatus(EnumNfceSincronismoStatus status);

        /// <summary>
        /// Obter o sincronismo pelo id da venda
        /// </summary>
        NfceSincronismoFinanceiro ObterPorVendaId(long vendaId);
    }
}
