/*
 * Links and unlinks PDVs on the financial side and reads the linked records, forwarding every call
 * to the injected repository. VincularPdv takes the whole PdvFinanceiro while DesvincularPdv needs
 * only its id, so unlinking does not require loading the record first.
 */
using QuateTor.Domain.Entities.Financeiro;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Financeiro
{
    public class PdvFinanceiroService : IPdvFinanceiroService
    {
        private readonly IPdvFinanceiroRepository _pdvFinanceiroRepository;

        public PdvFinanceiroService(IPdvFinanceiroRepository pdvFinanceiroRepository)
        {
            _pdvFinanceiroRepository = pdvFinanceiroRepository;
        }

        public void VincularPdv(PdvFinanceiro pdvFinanceiro)
        {
            _pdvFinanceiroRepository.VincularPdv(pdvFinanceiro);
        }

        /// <summary>
        /// The id is passed unchecked; an unknown id is left to the repository.
        /// </summary>
        public PdvFinanceiro ObterPorId(int pdvId)
        {
            return _pdvFinanceiroRepository.ObterPorId(pdvId);
        }

        public IEnumerable<PdvFinanceiro> ObterTodos()
        {
            return _pdvFinanceiroRepository.ObterTodos();
        }
        public void DesvincularPdv(int pdvId)
        {
            _pdvFinanceiroRepository.DesvincularPdv(pdvId);
        }

    }
}
