/*
 * Service for PedidoCliente that replaces the repository's status parameter with one method per
 * status. It also offers one listing per combination of orçamento or pedido and status, each
 * scoped to a company.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Interfaces.Services.PedidosCliente
{
    public interface IPedidoClienteService : IDisposable
    {
        /// <summary>
        /// Each status change is scoped by order id and company id and returns a PedidoCliente, so
        /// the caller gets a record back without a separate lookup.
        /// </summary>
        PedidoCliente AlterarParaStatusAberto(int pedidoId, int empresaId);
        PedidoCliente AlterarParaStatusFechado(int pedidoId, int empresaId);
        PedidoCliente AlterarParaStatusCancelado(int pedidoId, int empresaId);
        PedidoCliente AlterarParaStatusReservado(int pedidoId, int empresaId);
        PedidoCliente AlterarParaStatusAguardandoPagamento(int pedidoId, int empresaId);
        /// <summary>
        /// Lookup by id needs the company id, but lookup by orçamento code or pedido code takes the
        /// code alone.
        /// </summary>
        PedidoCliente ObterPorIdEEmpresaId(int peidoClienteId, int empresaId);
        PedidoCliente ObterPorCodigoOrcamento(int codigoOrcamento);
        PedidoCliente ObterPorCodigoPedido(int codigoPedido);
        IEnumerable<PedidoCliente> ObterTodas();
        /// <summary>
        /// Orçamento listings cover the Aberto, Fechado and Cancelado statuses. The pedido listings
        /// that follow add AguardandoPagamento.
        /// </summary>
        IEnumerable<PedidoCliente> ObterTodosOrcamentosPorStatusAbertoEmpresaId(int empresaId);
        IEnumerable<PedidoCliente> ObterTodosOrcamentosPorStatusFechadoEmpresaId(int empresaId);
        IEnumerable<PedidoCliente> ObterTodosOrcamentosPorStatusCanceladoEmpresaId(int empresaId);
        IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusAbertoEmpresaId(int empresaId);
        IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusFechadoEmpresaId(int empresaId);
        IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusCanceladoEmpresaId(int empresaId);
        IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusAgurdandoPagamentoEmpresaId(int empresaId);
        /// <summary>
        /// Period queries keep an explicit status parameter and a start and end date, and are split
        /// between pedidos and orçamentos, like the repository's pair.
        /// </summary>
        IEnumerable<PedidoCliente> ObterTodosPedidosPorEmpresaStatusEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal);
        IEnumerable<PedidoCliente> ObterTodosOrcamentosPorEmpresaStatusEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal);
    }
}
