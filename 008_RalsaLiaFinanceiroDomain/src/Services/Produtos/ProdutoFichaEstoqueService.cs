/*
 * Records stock-ledger entries (ProdutoFichaEstoque) and checks whether one already exists for a
 * company and cfe id. Adding a single entry runs two stages. The entity's own IsValid check comes
 * first, then a repository-backed validator confirms the company and product are registered. Only
 * when both pass is the product's packaging id copied onto the entry and the entry saved. Callers
 * learn the outcome from the returned entity, not from an exception.
 */
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using RalsaLia.Financeiro.Domain.Validation.Produtos.ProdutoFichaEstoques;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Empresas;

namespace RalsaLia.Financeiro.Domain.Services.Produtos
{
    public class ProdutoFichaEstoqueService : IProdutoFichaEstoqueService
    {
        private readonly IProdutoFichaEstoqueRepository _produtoFichaEstoqueRepository;
        private readonly IEmpresaRepository _empresaRepository;
        private readonly IProdutoRepository _produtoRepository;

        public ProdutoFichaEstoqueService(IProdutoFichaEstoqueRepository produtoFichaEstoqueRepository, IEmpresaRepository empresaRepository, IProdutoRepository produtoRepository)
        {
            _produtoFichaEstoqueRepository = produtoFichaEstoqueRepository;
            _empresaRepository = empresaRepository;
            _produtoRepository = produtoRepository;
        }

        public ProdutoFichaEstoque Incluir(ProdutoFichaEstoque fichaEstoque)
        {
            // The field-level check runs first, so the repository-backed validator below queries
            // only for entries that passed it. A failing entry is returned without this method
            // touching its ValidationResult.
            if (!fichaEstoque.IsValid())
            {
                return fichaEstoque;
            }

            // Overwrites ValidationResult with the inclusion validator's result, so a failure here
            // reports only the company and product rules.
            fichaEstoque.ValidationResult = (new ProdutoFichaEstoqueAptoParaInclusaoValidation(_empresaRepository, _produtoRepository)).Validate(fichaEstoque);
            if (fichaEstoque.ValidationResult.IsValid)
            {
                // The product is loaded again because its packaging id is copied onto the entry.
                // The validator has already checked that a product exists for this id pair.
                // fichaEstoque.Embalagem must be non-null.
                var produto = _produtoRepository.ObterPorIdEGrupoId(fichaEstoque.ProdutoId, fichaEstoque.ProdutoGrupoId);
                fichaEstoque.Embalagem.EmbalagemId = produto.Embalagem.EmbalagemId;
                _produtoFichaEstoqueRepository.Incluir(fichaEstoque);
            }

            return fichaEstoque;
        }

        /// <summary>
        /// The batch overload skips both validation stages and the packaging copy, and hands the
        /// entries straight to the repository.
        /// </summary>
        public void Incluir(IEnumerable<ProdutoFichaEstoque> fichaEstoques)
        {
            _produtoFichaEstoqueRepository.Incluir(fichaEstoques);
        }

        /// <summary>
        /// Returns true when the repository finds an entry for this company and cfe id, and false
        /// when it returns null.
        /// </summary>
        public bool ExisteProdutoFichaEstoque(int empresaId, long cfeId)
        {
            var produtoFichaEstoque = _produtoFichaEstoqueRepository.ObterPorCfeEEmpresa(empresaId, cfeId);

            if(produtoFichaEstoque == null)
            {
                return false;
            }

            return true;
        }

        public void Dispose()
        {
            _produtoFichaEstoqueRepository.Dispose();
        }
    }
}
