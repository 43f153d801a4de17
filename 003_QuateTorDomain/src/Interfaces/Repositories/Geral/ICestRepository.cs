using System.Collections.Generic;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// CEST rows are loaded in bulk and cleared in full. ObterPorCodigo returns a single entry.
    /// </summary>
    public interface ICestRepository
    {
        /// <summary>
        /// Incluir muitos 
        /// </summary>
        void IncluirMuitos(IEnumerable<Cest> ncmIbpts);

        /// <summary>
        /// Excluir todos CEST
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter um CEST pelo ID 
        /// </summary>
        Cest ObterPorId(int IbptId);

        /// <summary>
        /// Obter um pelo código 
        /// </summary>
        Cest ObterPorCodigo(string codigo);

        /// <summary>
        /// Obter todos CEST
        /// </summary>
        IEnumerable<Cest> ObterTodos();
    }
}
