/*
 * Service for ProdutoFichaEstoque. A single insert returns the entry, and a batch insert returns
 * nothing.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos
{
    public interface IProdutoFichaEstoqueService : IDisposable
    {
        ProdutoFichaEstoque Incluir(ProdutoFichaEstoque fichaEstoque);
        void Incluir(IEnumerable<ProdutoFichaEstoque> fichaEstoques);
        /// <summary>
        /// Reports whether an entry exists for the given company id and cfeId, using the same key
        /// pair as the repository's ObterPorCfeEEmpresa.
        /// </summary>
        bool ExisteProdutoFichaEstoque(int empresaId, long cfeId);
    }
}
