/*
 * Declares a disposable service contract for products. It reserves stock for a product within a
 * company and group, releases such reservations, and fetches products by id and group or all at
 * once, optionally with stock for one company.
 */
using RalsaLia.Financeiro.Domain.Domain.Produtos;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos
{
    public interface IProdutoService : IDisposable
    {
        void ReservarEstoque(int empresaId, int produtoId, int grupoId, decimal estoqueAReservar);

        void RetirarReservaDoEstoque(int empresaId, int produtoId, int grupoId, decimal reservaASerRetirado);

        Produto ObterPorIdEGrupoId(int produtoId, int grupoId);

        Produto ObterPorIdEGrupoIdComEstoque(int empresaId, int produtoId, int grupoId);

        IEnumerable<Produto> ObterTodos();

        IEnumerable<Produto> ObterTodosComEstoqueEPorEmpresa(int empresaId);
    }
}
