using System.Collections.Generic;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Read-only product origin lookup with a string key.
    /// </summary>
    public interface IProdutoOrigemRepository
    {
        /// <summary>
        /// Obter pelo ID
        /// </summary>
        ProdutoOrigem ObterPorId(string produtoOrigemId);

        /// <summary>
        /// Obter todos
        /// </summary>
        IEnumerable<ProdutoOrigem> ObterTodos();
    }
}
