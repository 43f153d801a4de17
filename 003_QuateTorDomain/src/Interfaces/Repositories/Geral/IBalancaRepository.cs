using System.Collections.Generic;
using QuateTor.Domain.Entities.Geral;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// Interface para a <see cref="Balanca"/>
    /// </summary>
    public interface IBalancaRepository
    {
        /// <summary>
        /// Incluir uma nova <see cref="Balanca"/>
        /// </summary>
        Balanca Incluir(Balanca balanca);

        /// <summary>
        /// Alterar uma <see cref="Balanca"/>
        /// </summary>
        void Alterar(Balanca balanca);

        /// <summary>
        /// Excluir uma <see cref="Balanca"/>
        /// </summary>
        void Excluir(int codigo);

        /// <summary>
        /// Excluir todas as <see cref="Balanca"/>
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter uma <see cref="Balanca"/> pelo <see cref="BalancaId"/>
        /// </summary>
        Balanca ObterPorId(int balancaId);

        /// <summary>
        /// Obter uma <see cref="Balanca"/> pelo <see cref="Codigo"/>
        /// </summary>
        Balanca ObterPorCodigo(int codigo);

        /// <summary>
        /// Obter todas as <see cref="Balanca"/>
        /// </summary>
        IEnumerable<Balanca> ObterTodos();
    }
}
