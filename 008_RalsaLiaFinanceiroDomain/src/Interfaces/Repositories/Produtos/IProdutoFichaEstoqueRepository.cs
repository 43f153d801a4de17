/*
 * Contract for ProdutoFichaEstoque entries, inserted singly or as a batch and looked up by company
 * id and a long cfeId.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos
{
    public interface IProdutoFichaEstoqueRepository : IDisposable
    {
        void Incluir(ProdutoFichaEstoque fichaEstoque);
        void Incluir(IEnumerable<ProdutoFichaEstoque> fichaEstoques);
        IEnumerable<ProdutoFichaEstoque> ObterPorCfeEEmpresa(int empresaId, long cfeId);
    }
}
