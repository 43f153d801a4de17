/*
 * Declares queries and status changes for customer records, which come as two kinds, Pedido and
 * Orcamento, as PedidoClienteTipoRegistroModel lists. Most queries are scoped by empresaId, but
 * ObterTodas and the code-based lookups are not. Each status change takes the order id with its
 * empresaId and returns a PedidoClienteModel.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;

namespace RalsaLia.Financeiro.Applications.Interfaces.PedidosCliente
{
    public interface IPedidoClienteAppService : IDisposable
    {
        PedidoClienteModel ObterPorIdEEmpresaId(int peidoClienteId, int empresaId);
        PedidoClienteModel ObterPorCodigoOrcamento(int codigoOrcamento);
        PedidoClienteModel ObterPorCodigoPedido(int codigoPedido);
        IEnumerable<PedidoClienteModel> ObterTodas();
        /// <summary>
        /// These are fixed-status shortcuts; for any other PedidoClienteStatusModel value, use the
        /// EmpresaStatusEPeriodo methods below.
        /// </summary>
        IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorStatusAbertoEmpresaId(int empresaId);
        IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorStatusFechadoEmpresaId(int empresaId);
        IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorStatusCanceladoEmpresaId(int empresaId);
        IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusAbertoEmpresaId(int empresaId);
        IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusFechadoEmpresaId(int empresaId);
        IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusCanceladoEmpresaId(int empresaId);
        IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusAgurdandoPagamentoEmpresaId(int empresaId);
        /// <summary>
        /// Status is a parameter here, so any of the eleven named statuses can be queried between
        /// dataInicial and dataFinal.
        /// </summary>
        IEnumerable<PedidoClienteModel> ObterTodosPedidosPorEmpresaStatusEPeriodo(PedidoClienteStatusModel status, int empresaId, DateTime dataInicial, DateTime dataFinal);
        IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorEmpresaStatusEPeriodo(PedidoClienteStatusModel status, int empresaId, DateTime dataInicial, DateTime dataFinal);
        PedidoClienteModel AlterarParaStatusAberto(int pedidoId, int empresaId);
        PedidoClienteModel AlterarParaStatusReservado(int pedidoId, int empresaId);
        PedidoClienteModel AlterarParaStatusAguardandoPagamento(int pedidoId, int empresaId);
    }
}
