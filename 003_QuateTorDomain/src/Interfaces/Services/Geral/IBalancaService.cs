/*
 * CRUD for Balanca keyed by int id. Incluir returns a Balanca while Alterar returns nothing, and
 * ExcluirTodos takes no filter.
 */
using QuateTor.Domain.Entities.Geral;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IBalancaService
    {
        Balanca Incluir(Balanca balanca);
        void Alterar(Balanca balanca);
        void Excluir(int balancaId);
        void ExcluirTodos();
        Balanca ObterPorId(int balancaId);
        IEnumerable<Balanca> ObterTodos();
    }
}
