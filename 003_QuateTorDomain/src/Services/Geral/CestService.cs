/*
 * Reads CEST records and replaces the whole stored table with a new set.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Services.Geral
{
    public class CestService : ICestService
    {
        private readonly ICestRepository _cestRepository;

        public CestService(ICestRepository cestRepository)
        {
            _cestRepository = cestRepository;
        }

        public void AtualizarTabelaIbpt(IEnumerable<Cest> cests)
        {
            // Empty input returns early, so the table is never cleared without a replacement;
            // Count() also enumerates a lazy sequence once here before IncluirMuitos reads it
            // again.
            if (cests.Count() == 0)
                return;

            // Deleting first makes the new set replace the old one rather than add to it.
            _cestRepository.ExcluirTodos();
            _cestRepository.IncluirMuitos(cests);
        }

        public Cest ObterPorCodigo(string codigo)
        {
            return _cestRepository.ObterPorCodigo(codigo);
        }

        public Cest ObterPorId(int cestId)
        {
            return _cestRepository.ObterPorId(cestId);
        }

        public IEnumerable<Cest> ObterTodos()
        {
            return _cestRepository.ObterTodos();
        }
    }
}
