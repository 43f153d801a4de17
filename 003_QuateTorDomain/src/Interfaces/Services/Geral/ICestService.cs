/*
 * Works with Cest data: bulk update through AtualizarTabelaIbpt with a Cest sequence, lookup by
 * int id or by string code, and full listing.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface ICestService
    {
        void AtualizarTabelaIbpt(IEnumerable<Cest> cests);
        Cest ObterPorId(int ncmIbptId);
        Cest ObterPorCodigo(string codigo);
        IEnumerable<Cest> ObterTodos();
    }
}
