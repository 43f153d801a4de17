using System.Collections.Generic;
using QuateTor.Domain.Entities.Produtos;

namespace QuateTor.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Data access for products, keyed by long. ObterNovoProdutoId supplies the next id before an
    /// insert, so two inserts that both read it before saving can receive the same value. Lookups
    /// by barcode and by reference return a single product even though they match a prefix.
    /// </summary>
    public interface IProdutoRepository
    {
        /// <summary>
        /// Incluir um novo produto
        /// </summary>
        Produto Incluir(Produto produto);

        /// <summary>
        /// Incluir muitos de uma vez
        /// </summary>
        void IncluirMuitos(IEnumerable<Produto> produtos);

        /// <summary>
        /// Alterar um produto
        /// </summary>
        void Alterar(Produto produto);

        /// <summary>
        /// Alterar muitos produtos de uma vez
        /// </summary>
        void AlterarMuitos(IEnumerable<Produto> produtos);

        /// <summary>
        /// Atualizar o estoque atual do produto
        /// </summary>
        void AtualizarEstoqueAtual(long produtoId, decimal novoEstoque);

        /// <summary>
        /// Excluir um produto
        /// </summary>
        void Excluir(long funcionarioId);

        /// <summary>
        /// Excluir muitos produtos
        /// </summary>
        void ExcluirMuitos(IEnumerable<Produto> produtos);

        /// <summary>
        /// Excluir todos os produtos
        /// </summary>
        void ExcluirTodos();

        /// <summary>
        /// Obter o novo id para inserir
        /// </summary>
        long ObterNovoProdutoId();

        /// <summary>
        /// Obter todos os produtos
        /// </summary>
        IEnumerable<Produto> ObterTodos();

        /// <summary>
        /// Obter um produto pelo <see cref="ProdutoId"/>
        /// </summary>
        Produto ObterPorId(long produtoId);

        /// <summary>
        /// Obter produto pelo codigo do produto
        /// </summary>
        Produto ObterPorCodigo(string codigo);

        /// <summary>
        /// Obter produtos que começam com a descrição passada
        /// </summary>
        IEnumerable<Produto> ObterDescricao(string descricao);

        /// <summary>
        /// Obter produto pelo código de barras que começa com
        /// </summary>
        Produto ObterPorCodigoBarras(string codigoBarras);

        /// <summary>
        /// Obter produto pela referencia que começa com
        /// </summary>
        Produto ObterPorReferenciaProduto(string referenciaProduto);

        /// <summary>
        /// Reports whether the product table holds at least one row, without loading the rows.
        /// </summary>
        bool ExisteRegistroNaTabela();
    }
}
