/*
 * Read-only RegimeIssQn access: the full list, or one entry by int id.
 */
using QuateTor.Domain.Entities.Empresas;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface IRegimeIssQnService
    {
        IEnumerable<RegimeIssQn> ObterTodos();
        RegimeIssQn ObterPorId(int regimeIssQnId);
    }
}
