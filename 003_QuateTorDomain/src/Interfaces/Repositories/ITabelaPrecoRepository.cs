using System.Collections.Generic;
using QuateTor.Domain.Entities.TabelasPreco;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Data access for price tables, keyed by int. ObterTodosPorEmpresaEProduto matches the product
    /// by its code, not its id, and ObterPorDescricao is limited to one company.
    /// </summary>
    public interface ITabelaPrecoRepository
    {
        /// <summary>
        /// Incluir uma tabela de preco
        /// </summary>
        TabelaPreco Incluir(TabelaPreco tabelaPreco);

        /// <summary>
        /// Incluir muitas tabelas de uma vez
        /// </summary>
        void IncluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos);

        /// <summary>
        /// Alterar um tabela preco
        /// </summary>
        void Alterar(TabelaPreco tabelaPreco);

        /// <summary>
        /// Alterar muitos tabelas preços
        /// </summary>
        void AlterarMuitos(IEnumerable<TabelaPreco> TabelasPrecos);

        /// <summary>
        /// Excluir uma tabela preco
        /// </summary>
        void Excluir(int tabelaPrecoId);

        /// <summary>
        /// Excluir muitas tabelas preco
        /// </summary>
        void ExcluirMuitos(IEnumerable<TabelaPreco> tabelasPrecos);

        /// <summary>
        /// Excluir todos as tabelas de preco
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter uma tabela preco pelo <see cref="TabelaPrecoId"/>
        /// </summary>
        TabelaPreco ObterPorId(int tabelaPrecoId);

        /// <summary>
        /// Obter todos as tabelas de preco por empresa e código do produto 
        /// </summary>
        IEnumerable<TabelaPreco> ObterTodosPorEmpresaEProduto(int empresaId, string produtoCodigo);

        /// <summary>
        /// Obter todos tabelas de preço que começem com a descrição passada 
        /// </summary>
        IEnumerable<TabelaPreco> ObterPorDescricao(string descricao, int empresaId);
    }
}
