/*
 * Manages products and stock levels. Incluir is the only path with business rules: it chains
 * entity, company-specific and pre-insert validations, assigns the next product id, derives a code
 * and EAN-13 barcode when none is given, and then inserts. The stock methods compute the new
 * quantity from values supplied by the caller and write it through AtualizarEstoqueAtual. The
 * remaining members forward to IProdutoRepository.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services;
using System;
using System.Collections.Generic;
using DomainValidation.Validation;
using QuateTor.Domain.Validation.Produtos;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Domain.Validation.Vendas.Itens;

namespace QuateTor.Domain.Services
{
    public class ProdutoService : IProdutoService
    {
        private readonly IProdutoRepository _produtoRepository;

        public ProdutoService(IProdutoRepository produtoRepository)
        {
            _produtoRepository = produtoRepository;
        }

        public void Alterar(Produto produto)
        {
            _produtoRepository.Alterar(produto);
        }

        public void AlterarMuitos(IEnumerable<Produto> produtos)
        {
            _produtoRepository.AlterarMuitos(produtos);
        }

        public void Excluir(long funcionarioId)
        {
            _produtoRepository.Excluir(funcionarioId);
        }

        public void ExcluirMuitos(IEnumerable<Produto> produtos)
        {
            _produtoRepository.ExcluirMuitos(produtos);
        }

        public void ExcluirTodos()
        {
            _produtoRepository.ExcluirTodos();
        }

        public bool ExisteRegistroNaTabela()
        {
            return _produtoRepository.ExisteRegistroNaTabela();
        }

        /// <summary>
        /// Each validation stage stores its result on produto.ValidationResult, and a failure at
        /// any stage returns the product without inserting it, so the caller reads the outcome from
        /// that property. A failure of ProdutoValidation skips straight to the final return.
        /// </summary>
        public Produto Incluir(Produto produto, Empresa empresa)
        {
            if (!produto.IsValid())
            {
                return produto;
            }

            produto.ValidationResult = new ProdutoValidation(empresa).Validate(produto);

            if (produto.ValidationResult.IsValid)
            {
                produto.ValidationResult = new ProdutoAptoParaInclusaoValidation(_produtoRepository)
                    .Validate(produto);

                if (produto.ValidationResult.IsValid)
                {
                    // The id is fetched before the code check because a generated code is built
                    // from it. It is assigned whether or not a code was supplied.
                    produto.ProdutoId = _produtoRepository.ObterNovoProdutoId();

                    if (string.IsNullOrEmpty(produto.Codigo))
                    {
                        // gerar codigo de produto
                        produto.Codigo = produto.ProdutoId.ToString();

                        // A generated code that already exists stops the insert. The message is
                        // also added as a ValidationError so the result carries an error and not
                        // only text.
                        if (_produtoRepository.ObterPorCodigo(produto.Codigo) != null)
                        {
                            produto.ValidationResult = new ValidationResult { Message = $"O próximo código da sequência é {produto.Codigo}, mas já está cadastrado!" };
                            produto.ValidationResult.Add(new ValidationError(produto.ValidationResult.Message));
                            return produto;
                        }

                        // This is reached only when the code itself was generated, so a product
                        // that arrives with its own code but no barcode is stored without one.
                        // Example: new id 1057 and group 3 give code "1057" and a barcode built
                        // from "3" and "1057".
                        if (string.IsNullOrEmpty(produto.CodigoBarras))
                        {
                            // Gerar código de barras válido
                            produto.CodigoBarras = ProdutoCodigoBarras.ObterCodigoBarrasEan13(produto.ProdutoGrupoId.ToString(), produto.Codigo);
                        }
                    }
                }
                else
                {
                    return produto;
                }

                produto = _produtoRepository.Incluir(produto);
            }

            return produto;
        }

        public void IncluirMuitos(IEnumerable<Produto> produtos)
        {
            _produtoRepository.IncluirMuitos(produtos);
        }

        /// <summary>
        /// Always passes the fixed BloquearNaVenda mode to the check and throws when the check
        /// fails. The new value comes from the caller's estoqueAtual rather than a fresh read: 10
        /// in stock minus 3 writes 7.
        /// </summary>
        public void BaixarDoEstoqueAtual(long produtoId, decimal estoqueAtual, decimal estoqueASerBaixado)
        {
            if (!EstoqueAtualZeradoNegativoDoItemValidation.EstoqueAtualNegativoValidar(estoqueAtual, EnumEmpresaBloqueioEstoqueNegativoVenda.BloquearNaVenda, estoqueASerBaixado))
            {
                throw new Exception("Produto não possui estoque suficiente! ");
            }

            _produtoRepository.AtualizarEstoqueAtual(produtoId, estoqueAtual - estoqueASerBaixado);
        }

        /// <summary>
        /// A negative amount is ignored silently. Zero still writes the unchanged value, and 5 plus
        /// 2 writes 7.
        /// </summary>
        public void AcrescentarNoEstoqueAtual(long produtoId, decimal estoqueAtual, decimal estoqueASerAcrescentado)
        {
            if (estoqueASerAcrescentado < 0)
            {
                return;
            }

            _produtoRepository.AtualizarEstoqueAtual(produtoId, estoqueAtual + estoqueASerAcrescentado);
        }

        public IEnumerable<Produto> ObterDescricao(string descricao)
        {
            return _produtoRepository.ObterDescricao(descricao);
        }

        public Produto ObterPorCodigo(string codigo)
        {
            return _produtoRepository.ObterPorCodigo(codigo);
        }

        public Produto ObterPorCodigoBarras(string codigoBarras)
        {
            return _produtoRepository.ObterPorCodigoBarras(codigoBarras);
        }

        public Produto ObterPorId(long produtoId)
        {
            return _produtoRepository.ObterPorId(produtoId);
        }

        public Produto ObterPorReferenciaProduto(string referenciaProduto)
        {
            return _produtoRepository.ObterPorReferenciaProduto(referenciaProduto);
        }

        public IEnumerable<Produto> ObterTodos()
        {
            return _produtoRepository.ObterTodos();
        }
    }
}
