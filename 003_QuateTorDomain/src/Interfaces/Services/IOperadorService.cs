/*
 * Declares Operador operations: void writes, code and name searches scoped by empresaId, and two
 * login checks that each return an Operador from login and senha.
 * PrecisaImportarOperadoresDoFinanceiro takes operators from the financial side and returns a
 * sequence.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Operadores;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface IOperadorService
    {
        void Incluir(Operador operador);

        void Alterar(Operador operador);

        void Excluir(int operadorId);

        void ExcluirTodos();

        Operador ObterPorId(int operadorId);

        IEnumerable<Operador> ObterTodos();

        IEnumerable<Operador> ObterTodosPorEmpresa(int empresaId);

        Operador ObterPorCodigo(string codigo, int empresaId);

        IEnumerable<Operador> ObterPorNome(string nome, int empresaId);

        /// <summary>
        /// Logar and LogarSupervisor share parameters and return type, so callers tell them apart
        /// only by which one they invoke.
        /// </summary>
        Operador Logar(string login, string senha);

        Operador LogarSupervisor(string login, string senha);

        IEnumerable<Operador> PrecisaImportarOperadoresDoFinanceiro(IEnumerable<Operador> operadoresFinanceiro);
    }
}
