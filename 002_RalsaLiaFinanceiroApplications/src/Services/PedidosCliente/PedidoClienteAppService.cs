/*
 * An application-layer facade for customer orders and quotes that passes every query and status
 * change to the injected domain service. AutoMapper's static Mapper converts each returned entity
 * or sequence into models. Lookups by quote code, by order code or by id with company return one
 * model. The status queries come in two families, quotes and orders, each filtered by company.
 * Status changes return the updated record as a model. The period queries first map the status
 * model to the domain status.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.PedidosCliente;
using RalsaLia.Financeiro.Applications.Models.PedidosCliente;
using RalsaLia.Financeiro.Domain.Domain.PedidosCliente;
using RalsaLia.Financeiro.Domain.Interfaces.Services.PedidosCliente;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.PedidosCliente
{
    public class PedidoClienteAppService : IPedidoClienteAppService
    {
        /// <summary>
        /// The domain service owns all filtering and state changes; this class only translates
        /// types.
        /// </summary>
        private readonly IPedidoClienteService _pedidoClienteService;

        public PedidoClienteAppService(IPedidoClienteService pedidoClienteService)
        {
            _pedidoClienteService = pedidoClienteService;
        }

        /// <summary>
        /// Quote code and order code are separate lookups that go to separate service methods, so
        /// passing one kind of code to the other method is not interchangeable.
        /// </summary>
        public PedidoClienteModel ObterPorCodigoOrcamento(int codigoOrcamento)
        {
            return Mapper.Map<PedidoCliente, PedidoClienteModel>(_pedidoClienteService.ObterPorCodigoOrcamento(codigoOrcamento));
        }

        public PedidoClienteModel ObterPorCodigoPedido(int codigoPedido)
        {
            return Mapper.Map<PedidoCliente, PedidoClienteModel>(_pedidoClienteService.ObterPorCodigoPedido(codigoPedido));
        }

        /// <summary>
        /// The lookup is scoped to a company, so a matching id under a different empresaId is not
        /// requested.
        /// </summary>
        public PedidoClienteModel ObterPorIdEEmpresaId(int peidoClienteId, int empresaId)
        {
            return Mapper.Map<PedidoCliente, PedidoClienteModel>(_pedidoClienteService.ObterPorIdEEmpresaId(peidoClienteId, empresaId));
        }

        public IEnumerable<PedidoClienteModel> ObterTodas()
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodas());
        }

        /// <summary>
        /// These three quote queries differ only in the status filter the service applies, and each
        /// one is restricted to the given company.
        /// </summary>
        public IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorStatusAbertoEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosOrcamentosPorStatusAbertoEmpresaId(empresaId));
        }

        public IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorStatusCanceladoEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosOrcamentosPorStatusCanceladoEmpresaId(empresaId));
        }

        public IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorStatusFechadoEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosOrcamentosPorStatusFechadoEmpresaId(empresaId));
        }

        /// <summary>
        /// The order queries mirror the quote ones. The order family also has an awaiting-payment
        /// variant, which the quote family lacks.
        /// </summary>
        public IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusAbertoEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosPedidosPorStatusAbertoEmpresaId(empresaId));
        }

        public IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusCanceladoEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosPedidosPorStatusCanceladoEmpresaId(empresaId));
        }

        public IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusFechadoEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosPedidosPorStatusFechadoEmpresaId(empresaId));
        }

        public IEnumerable<PedidoClienteModel> ObterTodosPedidosPorStatusAgurdandoPagamentoEmpresaId(int empresaId)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosPedidosPorStatusAgurdandoPagamentoEmpresaId(empresaId));
        }

        /// <summary>
        /// The service performs the change and returns the entity, which is mapped so the caller
        /// sees its state after the change.
        /// </summary>
        public PedidoClienteModel AlterarParaStatusAberto(int pedidoId, int empresaId)
        {
            return Mapper.Map<PedidoCliente, PedidoClienteModel>(_pedidoClienteService.AlterarParaStatusAberto(pedidoId, empresaId));
        }

        public PedidoClienteModel AlterarParaStatusReservado(int pedidoId, int empresaId)
        {
            return Mapper.Map<PedidoCliente, PedidoClienteModel>(_pedidoClienteService.AlterarParaStatusReservado(pedidoId, empresaId));
        }

        public PedidoClienteModel AlterarParaStatusAguardandoPagamento(int pedidoId, int empresaId)
        {
            return Mapper.Map<PedidoCliente, PedidoClienteModel>(_pedidoClienteService.AlterarParaStatusAguardandoPagamento(pedidoId, empresaId));
        }

        /// <summary>
        /// The status model is converted to the domain status before the call, and the dates pass
        /// through unchanged. Whether the bounds are inclusive is decided by the service.
        /// </summary>
        public IEnumerable<PedidoClienteModel> ObterTodosPedidosPorEmpresaStatusEPeriodo(PedidoClienteStatusModel status, int empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosPedidosPorEmpresaStatusEPeriodo(Mapper.Map<PedidoClienteStatusModel, PedidoClienteStatus>(status), empresaId, dataInicial, dataFinal));
        }

        /// <summary>
        /// Same as the order period query, but it calls the service's quote variant.
        /// </summary>
        public IEnumerable<PedidoClienteModel> ObterTodosOrcamentosPorEmpresaStatusEPeriodo(PedidoClienteStatusModel status, int empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            return Mapper.Map<IEnumerable<PedidoCliente>, IEnumerable<PedidoClienteModel>>(_pedidoClienteService.ObterTodosOrcamentosPorEmpresaStatusEPeriodo(Mapper.Map<PedidoClienteStatusModel, PedidoClienteStatus>(status), empresaId, dataInicial, dataFinal));
        }

        /// <summary>
        /// Disposal is passed on to the domain service.
        /// </summary>
        public void Dispose()
        {
            _pedidoClienteService.Dispose();
        }
    }
}
