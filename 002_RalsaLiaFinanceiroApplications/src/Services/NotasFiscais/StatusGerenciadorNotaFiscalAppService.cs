/*
 * A read-only application wrapper over the invoice-manager status service. It maps domain entities
 * to models with AutoMapper's static Mapper, and it has no write operations.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.NotasFiscais;
using RalsaLia.Financeiro.Applications.Models.NotasFiscais;
using RalsaLia.Financeiro.Domain.Domain.NotasFiscais;
using RalsaLia.Financeiro.Domain.Interfaces.Services.NotasFiscais;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.NotasFiscais
{
    public class StatusGerenciadorNotaFiscalAppService : IStatusGerenciadorNotaFiscalAppService
    {
        private readonly IStatusGerenciadorNotaFiscalService _statusGerenciadorNotaFiscalService;

        public StatusGerenciadorNotaFiscalAppService(IStatusGerenciadorNotaFiscalService statusGerenciadorNotaFiscalService)
        {
            _statusGerenciadorNotaFiscalService = statusGerenciadorNotaFiscalService;
        }

        public IEnumerable<StatusGerenciadorNotaFiscalModel> ObterTodos()
        {
            return Mapper.Map<IEnumerable<StatusGerenciadorNotaFiscal>, IEnumerable<StatusGerenciadorNotaFiscalModel>>(_statusGerenciadorNotaFiscalService.ObterTodos());
        }

        /// <summary>
        /// Despite the plural name it returns one model: tipo is first mapped to the domain type,
        /// the service filters by company and type, and the single entity it returns is mapped
        /// back.
        /// </summary>
        public StatusGerenciadorNotaFiscalModel ObterTodosPorEmpresaIdETipo(int empresaId, StatusGerenciadorNotaFiscalTipoModel tipo)
        {
            return Mapper.Map<StatusGerenciadorNotaFiscal, StatusGerenciadorNotaFiscalModel>(_statusGerenciadorNotaFiscalService.ObterTodosPorEmpresaIdETipo(empresaId, Mapper.Map<StatusGerenciadorNotaFiscalTipoModel, StatusGerenciadorNotaFiscalTipo>(tipo)));
        }

        /// <summary>
        /// Disposal is passed on to the domain service.
        /// </summary>
        public void Dispose()
        {
            _statusGerenciadorNotaFiscalService.Dispose();
        }
    }
}
