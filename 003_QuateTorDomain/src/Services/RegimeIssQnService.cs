/*
 * Gives read-only access to RegimeIssQn records, forwarding lookup by id and the full listing to
 * IRegimeIssQnRepository without further logic.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class RegimeIssQnService : IRegimeIssQnService
    {
        private readonly IRegimeIssQnRepository _regimeIssQnRepository;

        public RegimeIssQnService(IRegimeIssQnRepository regimeIssQnRepository)
        {
            _regimeIssQnRepository = regimeIssQnRepository;
        }

        public RegimeIssQn ObterPorId(int regimeIssQnId)
        {
            return _regimeIssQnRepository.ObterPorId(regimeIssQnId);
        }

        public IEnumerable<RegimeIssQn> ObterTodos()
        {
            return _regimeIssQnRepository.ObterTodos();
        }
    }
}
