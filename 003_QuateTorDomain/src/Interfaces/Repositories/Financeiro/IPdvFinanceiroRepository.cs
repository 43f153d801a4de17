using System.Collections.Generic;
using QuateTor.Domain.Entities.Financeiro;

namespace QuateTor.Domain.Interfaces.Repositories.Financeiro
{
    /// <summary>
    /// Links PDVs to the finance system and unlinks them by pdvId. ObterTodos returns only the PDVs
    /// that are linked.
    /// </summary>
    public interface IPdvFinanceiroRepository
    {
        /// <summary>
        /// Vincular o PDV
        /// </summary>
        void VincularPdv(PdvFinanceiro pdvFinanceiro);

        /// <summary>
        /// Desvincular um PDV pelo ID
        /// </summary>
        void DesvincularPdv(int pdvId);

        /// <summary>
        /// Obter um pelo ID
        /// </summary>
        PdvFinanceiro ObterPorId(int pdvId);

        /// <summary>
        /// Obter todos os PDVS vinculados
        /// </summary>
        IEnumerable<PdvFinanceiro> ObterTodos();
    }
}
