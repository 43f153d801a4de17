/*
 * Wraps IBancoContaService. Lookups return BancoConta domain objects, which AutoMapper's static
 * Mapper turns into BancoContaModel, and Dispose passes disposal down to the service.
 */
using System;
using System.Collections.Generic;
using RalsaLia.Financeiro.Applications.Interfaces.Bancarios;
using RalsaLia.Financeiro.Applications.Models.Bancarios;
using RalsaLia.Financeiro.Domain.Domain.Bancarios;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Bancarios;
using AutoMapper;

namespace RalsaLia.Financeiro.Applications.Services.Bancarios
{
    public class BancoContaAppService : IBancoContaAppService, IDisposable
    {
        private readonly IBancoContaService _bancoContaService;

        public BancoContaAppService(IBancoContaService bancoContaService)
        {
            _bancoContaService = bancoContaService;
        }

        /// <summary>
        /// An account is found by a string id together with empresaId; both are passed through
        /// unchanged.
        /// </summary>
        public BancoContaModel ObterPorId(string bancoContaId, int empresaId)
        {
            return Mapper.Map<BancoConta, BancoContaModel>(_bancoContaService.ObterPorId(bancoContaId, empresaId));
        }

        public IEnumerable<BancoContaModel> ObterTodos()
        {
            return Mapper.Map<IEnumerable<BancoConta>, IEnumerable<BancoContaModel>>(_bancoContaService.ObterTodos());
        }

        /// <summary>
        /// Disposes the injected service too, so that service must not be shared with code that
        /// keeps using it afterwards.
        /// </summary>
        public void Dispose()
        {
            _bancoContaService.Dispose();
        }
    }
}
