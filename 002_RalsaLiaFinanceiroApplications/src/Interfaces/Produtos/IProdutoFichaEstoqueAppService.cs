/*
 * Declares insertion of stock-card entries and an existence check keyed by empresaId and a long
 * cfeId; instances are disposable.
 */
using RalsaLia.Financeiro.Applications.Models.Produtos;
using System;

namespace RalsaLia.Financeiro.Applications.Interfaces.Produtos
{
    public interface IProdutoFichaEstoqueAppService : IDisposable
    {
        ProdutoFichaEstoqueModel Incluir(ProdutoFichaEstoqueModel produtoFichaEstoqueModel);
        bool ExisteProdutoFichaEstoque(int empresaId, long cfeId);
    }
}
