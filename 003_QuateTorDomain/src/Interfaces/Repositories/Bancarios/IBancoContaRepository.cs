using System.Collections.Generic;
using QuateTor.Domain.Entities.Bancarios;

namespace QuateTor.Domain.Interfaces.Repositories.Bancarios
{
    /// <summary>
    /// Bank accounts can be deactivated apart from being deleted. The list methods take an ativo
    /// flag that picks which of the two states comes back. ObterPorEmpresaBancoAgenciaConta
    /// identifies one account by company, bank, branch, account number and check digit.
    /// </summary>
    public interface IBancoContaRepository
    {
        /// <summary>
        /// Incluir um novo "BancoConta".
        /// </summary>
        BancoConta Incluir(BancoConta bancoConta);

        /// <summary>
        /// Alterar um "BancoConta"
        /// </summary>
        void Alterar(BancoConta bancoConta);

        /// <summary>
        /// Desativar um Banco Conta pelo Id
        /// </summary>
        void Desativar(int bancoContaId);

        /// <summary>
        /// Excluir um Banco Conta pelo Id
        /// </summary>
        void Excluir(int bancoContaId);

        /// <summary>
        /// Excluir todos os Bancos Contas
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter um "BancoConta" pelo ID
        /// </summary>
        BancoConta ObterPorId(int bancoContaId);

        /// <summary>
        /// Obter todos os BancoConta por empresa
        /// </summary>
        IEnumerable<BancoConta> ObterTodosPorEmpresa(bool ativo, int empresaId);

        /// <summary>
        /// Obter por empresa, banco, agencia, conta e digito
        /// </summary>
        BancoConta ObterPorEmpresaBancoAgenciaConta(int empresaId, string bancoCodigo, string agenciaCodigo, string contaCodigo, string contaDigito);

        /// <summary>
        /// Obter todos os "BancoContas"
        /// </summary>
        IEnumerable<BancoConta> ObterTodos(bool ativo);
    }
}
