using QuateTor.Domain.Entities.Operadores;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Data access for operators. Code and name lookups also take empresaId, so the same code may
    /// belong to different companies. Logar returns an Operador for a login and password pair, and
    /// ObterPorNome matches names that start with the given text.
    /// </summary>
    public interface IOperadorRepository
    {
        /// <summary>
        /// Incluir um novo operador
        /// </summary>
        void Incluir(Operador operador);

        /// <summary>
        /// Alterar uma operador
        /// </summary>
        void Alterar(Operador operador);

        /// <summary>
        /// Excluir uma operador
        /// </summary>
        void Excluir(int funcionarioId);

        /// <summary>
        /// Excluir todos os operadores
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter um operador pelo <see cref="OperadorId"/>
        /// </summary>
        Operador ObterPorId(int operadorId);

        /// <summary>
        /// Obter todos os operadores
        /// </summary>
        IEnumerable<Operador> ObterTodos();

        /// <summary>
        /// Obter todos os operadores pela <see cref="EmpresaId"/>
        /// </summary>
        IEnumerable<Operador> ObterTodosPorEmpresa(int empresaId);

        /// <summary>
        /// Obter um operador pelo <see cref="Codigo"/>
        /// </summary>
        Operador ObterPorCodigo(string codigo, int empresaId);

        /// <summary>
        /// Obter operadores que começam com o nome passado como parametro
        /// </summary>
        IEnumerable<Operador> ObterPorNome(string nome, int empresaId);

        /// <summary>
        /// Logar 
        /// </summary>
        Operador Logar(string login, string senha);
    }
}
