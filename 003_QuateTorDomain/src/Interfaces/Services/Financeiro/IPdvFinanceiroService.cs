/*
 * Declares linking and unlinking of PDVs: VincularPdv takes a PdvFinanceiro, DesvincularPdv only
 * an int pdvId, and reads go by id or as a list.
 */
using QuateTor.Domain.Entities.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Financeiro
{
    public interface IPdvFinanceiroService
    {
        void VincularPdv(PdvFinanceiro pdvFinanceiro);

        void DesvincularPdv(int pdvId);

        PdvFinanceiro ObterPorId(int pdvId);

        IEnumerable<PdvFinanceiro> ObterTodos();
    }
}
