using System.Collections.Generic;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Read-only CSOSN lookup with a string key.
    /// </summary>
    public interface ICsosnRepository
    {
        /// <summary>
        /// Obter pelo ID
        /// </summary>
        Csosn ObterPorId(string csosnId);

        /// <summary>
        /// Obter todos
        /// </summary>
        IEnumerable<Csosn> ObterTodos();
    }
}
