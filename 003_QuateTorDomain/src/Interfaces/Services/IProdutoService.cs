/*
 * Declares Produto operations keyed by long ids, with single and bulk writes and stock
 * adjustments. Code, barcode and reference lookups return one product, while a description search
 * returns a sequence. A boolean reports whether the table has rows.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Services
{
    public interface IProdutoService
    {
        /// <summary>
        /// Unlike IncluirMuitos, the single insert also takes an Empresa and returns the Produto.
        /// </summary>
        Produto Incluir(Produto produto, Empresa empresa);

        void IncluirMuitos(IEnumerable<Produto> produtos);

        void Alterar(Produto produto);

        void AlterarMuitos(IEnumerable<Produto> produtos);

        /// <summary>
        /// The caller supplies the current stock alongside the amount, as in
        /// AcrescentarNoEstoqueAtual, so the estoqueAtual passed must be up to date.
        /// </summary>
        void BaixarDoEstoqueAtual(long produtoId, decimal estoqueAtual, decimal estoqueASerBaixado);

        void AcrescentarNoEstoqueAtual(long produtoId, decimal estoqueAtual, decimal estoqueASerAcrescentado);

        void Excluir(long funcionarioId);

        void ExcluirMuitos(IEnumerable<Produto> produtos);

        void ExcluirTodos();

        Produto ObterPorId(long produtoId);

        IEnumerable<Produto> ObterTodos();

        Produto ObterPorCodigo(string codigo);

        IEnumerable<Produto> ObterDescricao(string descricao);

        Produto ObterPorCodigoBarras(string codigoBarras);

        Produto ObterPorReferenciaProduto(string referenciaProduto);

        bool ExisteRegistroNaTabela();
    }
}
