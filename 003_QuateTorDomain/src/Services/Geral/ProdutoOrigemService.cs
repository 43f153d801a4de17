/*
 * Read-only access to product origin records, by id or as a full list, forwarded to the injected
 * repository with nothing added.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Interfaces.Repositories.Geral;
using QuateTor.Domain.Interfaces.Services.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Geral
{
    public class ProdutoOrigemService : IProdutoOrigemService
    {
        private readonly IProdutoOrigemRepository _produtoOrigemRepository;

        public ProdutoOrigemService(IProdutoOrigemRepository produtoOrigemRepository)
        {
            _produtoOrigemRepository = produtoOrigemRepository;
        }
        /// <summary>
        /// The id is a string, not an int, and goes to the repository unchanged; unknown ids are
        /// handled there.
        /// </summary>
        public ProdutoOrigem ObterPorId(string produtoOrigemId)
        {
            return _produtoOrigemRepository.ObterPorId(produtoOrigemId);
        }

        public IEnumerable<ProdutoOrigem> ObterTodos()
        {
            return _produtoOrigemRepository.ObterTodos();
        }
    }
}
