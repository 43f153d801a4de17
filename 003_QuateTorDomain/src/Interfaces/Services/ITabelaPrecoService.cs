/*
 * Declares TabelaPreco operations keyed by int ids, with single and bulk writes and ExcluirTodos,
 * and only Incluir returns the table. Lookups by produto code and by description both take an
 * empresaId and return sequences.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface ITabelaPrecoService
    {
        TabelaPreco Incluir(TabelaPreco tabelaPreco);

        void IncluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos);

        void Alterar(TabelaPreco tabelaPreco);

        void AlterarMuitos(IEnumerable<TabelaPreco> TabelasPrecos);

        void Excluir(int tabelaPrecoId);

        void ExcluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos);

        void ExcluirTodos();

        TabelaPreco ObterPorId(int tabelaPrecoId);

        IEnumerable<TabelaPreco> ObterTodosPorEmpresaEProduto(int empresaId, string produtoCodigo);

        IEnumerable<TabelaPreco> ObterPorDescricao(string descricao, int empresaId);
    }
}
