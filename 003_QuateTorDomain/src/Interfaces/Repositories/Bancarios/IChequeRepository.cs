using System.Collections.Generic;
using QuateTor.Domain.Entities.Bancarios;

namespace QuateTor.Domain.Interfaces.Repositories.Bancarios
{
    /// <summary>
    /// Cheques are keyed by long when deleted or deactivated, but ObterPorId takes an int. A cheque
    /// whose id does not fit in an int cannot be read back by id.
    /// </summary>
    public interface IChequeRepository
    {
        /// <summary>
        /// Incluir um novo "Cheque"
        /// </summary>
        Cheque Incluir(Cheque cheque);

        /// <summary>
        /// Alterar um "Cheque"
        /// </summary>
        void Alterar(Cheque cheque);

        /// <summary>
        /// Desativar um Cheque "Cheque"
        /// </summary>
        void DesativarCheque(long chequeId);

        /// <summary>
        /// Excluir um "Cheque"
        /// </summary>
        void Excluir(long chequeId);

        /// <summary>
        /// Obter um "Cheque" pelo ID
        /// </summary>
        Cheque ObterPorId(int chequeId);

        /// <summary>
        /// Obter todos os Cheques por empresa
        /// </summary>
        IEnumerable<Cheque> ObterTodosPorEmpresa(bool ativo, int empresaId);

        /// <summary>
        /// Obter todos os "Cheques"
        /// </summary>
        IEnumerable<Cheque> ObterTodos(bool ativo);
    }
}
