/*
 * Persistence contract for PedidoCliente records, filtered by company, PedidoClienteStatus,
 * PedidoClienteTipoRegistro and date period.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente
{
    public interface IPedidoClienteRepository : IDisposable
    {
        /// <summary>
        /// Status changes are scoped by both order id and company id. FecharPedido and AbrirPedido
        /// are fixed-status alternatives to passing a status.
        /// </summary>
        void AlterarStatus(int pedidoId, int empresaId, PedidoClienteStatus status);
        void FecharPedido(int pedidoId, int empresaId);
        void AbrirPedido(int pedidoId, int empresaId);
        PedidoCliente ObterPorIdEEmpresaId(int peidoClienteId, int empresaId);
        PedidoCliente ObterPorCodigoOrcamento(int codigoOrcamento);
        PedidoCliente ObterPorCodigoPedido(int codigoPedido);
        /// <summary>
        /// Parameter order differs from the period queries below: status, then type, then company
        /// id.
        /// </summary>
        IEnumerable<PedidoCliente> ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus status, PedidoClienteTipoRegistro tipo, int empresaId);
        /// <summary>
        /// The two period queries share the same arguments, a status, a company id and a start and
        /// end date, and are split between pedidos and orçamentos.
        /// </summary>
        IEnumerable<PedidoCliente> ObterTodosPedidosPorEmpresaStatusTipoEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal);
        IEnumerable<PedidoCliente> ObterTodosOrcamentosPorEmpresaStatusTipoEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal);
        IEnumerable<PedidoCliente> ObterTodas();
    }
}
