/*
 * Works with Ibpt rows. Lookup by code returns a sequence, while lookup by code plus exception
 * returns a single row. It also offers bulk update, lookup by int id, full listing, and a bool
 * check against a new version string.
 */
using QuateTor.Domain.Entities.Produtos;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Geral
{
    public interface IIbptService
    {
        void AtualizarTabelaIbpt(IEnumerable<Ibpt> ncmIbpts);
        Ibpt ObterPorId(int ncmIbptId);
        IEnumerable<Ibpt> ObterPorCodigo(string codigo);
        Ibpt ObterPorCodigoEExcecao(string codigo, string excecao);
        IEnumerable<Ibpt> ObterTodos();
        bool VerificarSePodeSerAtualizadoPelaVersao(string novaVersao);
    }
}
