/*
 * Read-only lookup of ProdutoOrigem values keyed by a string id, one at a time or all.
 */
using QuateTor.Domain.Entities.Produtos;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IProdutoOrigemService
    {
        ProdutoOrigem ObterPorId(string produtoOrigemId);
        IEnumerable<ProdutoOrigem> ObterTodos();
    }
}
