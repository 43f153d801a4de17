using System.Collections.Generic;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Read-only lookup of RegimeIssQn rows, keyed by int.
    /// </summary>
    public interface IRegimeIssQnRepository
    {
        /// <summary>
        /// Obter todos 
        /// </summary>
        IEnumerable<RegimeIssQn> ObterTodos();

        /// <summary>
        /// Obter um pelo ID
        /// </summary>
        RegimeIssQn ObterPorId(int regimeIssQnId);
    }
}
