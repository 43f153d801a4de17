/*
 * Declares product lookups by product and group id, optionally with stock for a company, plus
 * paired operations that reserve and release decimal stock quantities. Callers should dispose
 * instances.
 */
using RalsaLia.Financeiro.Applications.Models.Produtos;
using System;

namespace RalsaLia.Financeiro.Applications.Interfaces.Produtos
{
    public interface IProdutoAppService : IDisposable
    {
        ProdutoModel ObterPorIdEGrupoId(int produtoId, int grupoId);
        ProdutoModel ObterPorIdEGrupoIdComEstoque(int empresaId, int produtoId, int grupoId);
        void ReservarEstoque(int empresaId, int produtoId, int grupoId, decimal estoqueAReservar);
        void RetirarReservaDoEstoque(int empresaId, int produtoId, int grupoId, decimal reservaASerRetirado);
    }
}
