using System.Collections.Generic;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Interfaces.Repositories.Geral
{
    /// <summary>
    /// IBPT rows are loaded in bulk. A code alone can match several rows, so code plus exception
    /// picks a single one.
    /// </summary>
    public interface IIbptRepository
    {
        /// <summary>
        /// Incluir muitos 
        /// </summary>
        void IncluirMuitos(IEnumerable<Ibpt> ncmIbpts);

        /// <summary>
        /// Excluir todos IBPT
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter um IBPT pelo ID 
        /// </summary>
        Ibpt ObterPorId(int IbptId);

        /// <summary>
        /// Obter pelo código
        /// </summary>
        IEnumerable<Ibpt> ObterPorCodigo(string codigo);

        /// <summary>
        /// Obter pelo código e pela exceção
        /// </summary>
        Ibpt ObterPorCodigoEExcecao(string codigo, string excecao);

        /// <summary>
        /// Obter todos IBPT
        /// </summary>
        IEnumerable<Ibpt> ObterTodos();
    }
}
