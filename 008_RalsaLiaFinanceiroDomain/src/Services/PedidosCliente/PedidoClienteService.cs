using System;
using System.Collections.Generic;
using System.Linq;
using DomainValidation.Validation;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Services.PedidosCliente;
using RalsaLia.Financeiro.Domain.Validation.PedidosCliente;

namespace RalsaLia.Financeiro.Domain.Services.PedidosCliente
{
    /// <summary>
    /// Moves customer orders and quotes between statuses and lists them by company, status and
    /// record type.
    /// </summary>
    public class PedidoClienteService : IPedidoClienteService
    {
        #region Variáveis de Escopo

        private readonly IPedidoClienteRepository _pedidoClienteRepository;

        #endregion

        public PedidoClienteService(IPedidoClienteRepository pedidoClienteRepository)
        {
            _pedidoClienteRepository = pedidoClienteRepository;
        }

        #region Métodos

        /// <summary>
        /// Reopens the order through a dedicated repository call rather than AlterarStatus. The
        /// returned PedidoCliente is always a new, empty instance.
        /// </summary>
        public PedidoCliente AlterarParaStatusAberto(int pedidoId, int empresaId)
        {
            _pedidoClienteRepository.AbrirPedido(pedidoId, empresaId);

            return new PedidoCliente();
        }

        /// <summary>
        /// Closing only happens when PedidoClienteAptoParaSerFechadoValidation passes. An unknown
        /// id or a failed validation returns an instance carrying the result, and every other path
        /// returns a new, empty instance.
        /// </summary>
        public PedidoCliente AlterarParaStatusFechado(int pedidoId, int empresaId)
        {
            var pedido = _pedidoClienteRepository.ObterPorIdEEmpresaId(pedidoId, empresaId);

            if (pedido == null)
                return new PedidoCliente { ValidationResult = new ValidationResult { Message = "Pedido do Cliente não cadastrado ou foi excluído !" } };

            pedido.ValidationResult = new PedidoClienteAptoParaSerFechadoValidation(_pedidoClienteRepository).Validate(pedido);

            if (!pedido.ValidationResult.IsValid)
                return new PedidoCliente { ValidationResult = pedido.ValidationResult };

            _pedidoClienteRepository.FecharPedido(pedidoId, empresaId);

            return new PedidoCliente();
        }

        public PedidoCliente AlterarParaStatusCancelado(int pedidoId, int empresaId)
        {
            _pedidoClienteRepository.AlterarStatus(pedidoId, empresaId, PedidoClienteStatus.Cancelado);

            return new PedidoCliente();
        }

        /// <summary>
        /// The method name says reserved, but the status written is EmVenda.
        /// </summary>
        public PedidoCliente AlterarParaStatusReservado(int pedidoId, int empresaId)
        {
            _pedidoClienteRepository.AlterarStatus(pedidoId, empresaId, PedidoClienteStatus.EmVenda);

            return new PedidoCliente();
        }

        /// <summary>
        /// Used when cancelling a receipt: orders flagged EhComanda go back to this status instead
        /// of Aberto.
        /// </summary>
        public PedidoCliente AlterarParaStatusAguardandoPagamento(int pedidoId, int empresaId)
        {
            _pedidoClienteRepository.AlterarStatus(pedidoId, empresaId, PedidoClienteStatus.AguardandoPagamento);

            return new PedidoCliente();
        }

        public PedidoCliente ObterPorIdEEmpresaId(int peidoClienteId, int empresaId)
        {
            return _pedidoClienteRepository.ObterPorIdEEmpresaId(peidoClienteId, empresaId);
        }

        public PedidoCliente ObterPorCodigoOrcamento(int codigoOrcamento)
        {
            return _pedidoClienteRepository.ObterPorCodigoOrcamento(codigoOrcamento);
        }

        public PedidoCliente ObterPorCodigoPedido(int codigoPedido)
        {
            return _pedidoClienteRepository.ObterPorCodigoPedido(codigoPedido);
        }

        public IEnumerable<PedidoCliente> ObterTodas()
        {
            return _pedidoClienteRepository.ObterTodas();
        }

        /// <summary>
        /// The six list methods below differ only in the status and record type passed: Orcamento
        /// for quotes, Pedido for orders.
        /// </summary>
        public IEnumerable<PedidoCliente> ObterTodosOrcamentosPorStatusAbertoEmpresaId(int empresaId)
        {
            return _pedidoClienteRepository.ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus.Aberto, PedidoClienteTipoRegistro.Orcamento, empresaId);
        }

        public IEnumerable<PedidoCliente> ObterTodosOrcamentosPorStatusCanceladoEmpresaId(int empresaId)
        {
            return _pedidoClienteRepository.ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus.Cancelado, PedidoClienteTipoRegistro.Orcamento, empresaId);
        }

        public IEnumerable<PedidoCliente> ObterTodosOrcamentosPorStatusFechadoEmpresaId(int empresaId)
        {
            return _pedidoClienteRepository.ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus.Fechado, PedidoClienteTipoRegistro.Orcamento, empresaId);
        }

        public IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusAbertoEmpresaId(int empresaId)
        {
            return _pedidoClienteRepository.ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus.Aberto, PedidoClienteTipoRegistro.Pedido, empresaId);
        }

        public IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusFechadoEmpresaId(int empresaId)
        {
            return _pedidoClienteRepository.ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus.Fechado, PedidoClienteTipoRegistro.Pedido, empresaId);
        }

        public IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusCanceladoEmpresaId(int empresaId)
        {
            return _pedidoClienteRepository.ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus.Cancelado, PedidoClienteTipoRegistro.Pedido, empresaId);
        }

        /// <summary>
        /// Unlike its siblings, this list is filtered in memory to EhComanda entries only, after
        /// the repository has loaded every order awaiting payment.
        /// </summary>
        public IEnumerable<PedidoCliente> ObterTodosPedidosPorStatusAgurdandoPagamentoEmpresaId(int empresaId)
        {
            return _pedidoClienteRepository.ObterTodosPorEmpresaEStatusETipo(PedidoClienteStatus.AguardandoPagamento, PedidoClienteTipoRegistro.Pedido, empresaId).ToList().FindAll(x => x.EhComanda);
        }

        /// <summary>
        /// ToList runs the query here, so the caller gets a materialised list.
        /// </summary>
        public IEnumerable<PedidoCliente> ObterTodosPedidosPorEmpresaStatusEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            return _pedidoClienteRepository.ObterTodosPedidosPorEmpresaStatusTipoEPeriodo(status, empresaId, dataInicial, dataFinal).ToList();
        }

        public IEnumerable<PedidoCliente> ObterTodosOrcamentosPorEmpresaStatusEPeriodo(PedidoClienteStatus status, int empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            return _pedidoClienteRepository.ObterTodosOrcamentosPorEmpresaStatusTipoEPeriodo(status, empresaId, dataInicial, dataFinal).ToList();
        }

        #endregion

        public void Dispose()
        {
            _pedidoClienteRepository.Dispose();
        }
    }
}
