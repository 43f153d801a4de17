/*
 * Contract for Produto data and stock reservations, where each product is addressed by the pair of
 * product id and group id.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos
{
    public interface IProdutoRepository : IDisposable
    {
        /// <summary>
        /// Reserving stock and reversing a reservation both take a company id and a decimal
        /// quantity, so reservations are made per company.
        /// </summary>
        void ReservarEstoque(int empresaId, int produtoId, int grupoId, decimal estoqueAReservar);
        void RetirarReservaDoEstoque(int empresaId, int produtoId, int grupoId, decimal reservaASerRetirado);
        Produto ObterPorIdEGrupoId(int produtoId, int grupoId);
        Produto ObterPorIdEGrupoIdComEstoque(int empresaId, int produtoId, int grupoId);
        IEnumerable<Produto> ObterTodos();
        IEnumerable<Produto> ObterTodosComEstoqueEPorEmpresa(int empresaId);
    }
}
