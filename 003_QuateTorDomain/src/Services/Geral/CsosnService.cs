/*
 * Read-only access to CSOSN records, by id or in full, forwarded to the injected repository with
 * no checks or caching.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;

namespace QuateTor.Domain.Services.Geral
{
    public class CsosnService : ICsosnService
    {
        private readonly ICsosnRepository _csosnRepository;

        public CsosnService(ICsosnRepository csosnRepository)
        {
            _csosnRepository = csosnRepository;
        }
        /// <summary>
        /// The id is a string, not an int, and is passed to the repository unchanged.
        /// </summary>
        public Csosn ObterPorId(string csosnId)
        {
            return _csosnRepository.ObterPorId(csosnId);
        }

        public IEnumerable<Csosn> ObterTodos()
        {
            return _csosnRepository.ObterTodos();
        }
    }
}
