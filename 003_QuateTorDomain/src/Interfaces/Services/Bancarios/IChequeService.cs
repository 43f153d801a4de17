/*
 * Declares Cheque operations. Incluir returns the cheque, and deactivation and removal take long
 * ids. Reads take an int id or return lists filtered by active state and empresa.
 */
using QuateTor.Domain.Entities.Bancarios;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services.Bancarios
{
    public interface IChequeService
    {
        Cheque Incluir(Cheque cheque);

        void Alterar(Cheque cheque);

        void DesativarCheque(long chequeId);

        void Excluir(long chequeId);

        Cheque ObterPorId(int operadorId);

        IEnumerable<Cheque> ObterTodosAtivosPorEmpresa(int empresaId);

        IEnumerable<Cheque> ObterTodosAtivos();

        IEnumerable<Cheque> ObterTodosPorEmpresa(int empresaId);

        IEnumerable<Cheque> ObterTodos();
    }
}
