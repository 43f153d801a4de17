/*
 * Declares BancoConta operations keyed by int ids. Incluir returns the account, and Desativar sits
 * beside Excluir and ExcluirTodos. List reads combine an active-only filter with an optional
 * empresa filter.
 */
using QuateTor.Domain.Entities.Bancarios;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Bancarios
{
    public interface IBancoContaService
    {
        BancoConta Incluir(BancoConta bancoConta);

        void Alterar(BancoConta bancoConta);

        void Desativar(int bancoContaId);

        void Excluir(int bancoContaId);

        void ExcluirTodos();

        BancoConta ObterPorId(int bancoContaId);

        /// <summary>
        /// Finds one account from the empresa id plus bank, agency and account codes, with the
        /// account digit passed as its own string.
        /// </summary>
        BancoConta ObterPorEmpresaBancoAgenciaConta(int empresaId, string bancoCodigo, string agenciaCodigo, string contaCodigo, string contaDigito);

        IEnumerable<BancoConta> ObterTodosAtivosPorEmpresa(int empresaId);

        IEnumerable<BancoConta> ObterTodosAtivos();

        IEnumerable<BancoConta> ObterTodosPorEmpresa(int empresaId);

        IEnumerable<BancoConta> ObterTodos();
    }
}
