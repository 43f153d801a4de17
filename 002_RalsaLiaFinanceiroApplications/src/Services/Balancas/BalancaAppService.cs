/*
 * Read-only facade over IBalancaService: each query fetches Balanca domain objects and converts
 * them to BalancaModel through AutoMapper's static Mapper. That map must be configured before any
 * call. Dispose forwards to the wrapped service.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.Balancas;
using RalsaLia.Financeiro.Applications.Models.Balancas;
using RalsaLia.Financeiro.Domain.Domain.Balancas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Balancas;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.Balancas
{
    public class BalancaAppService : IBalancaAppService, IDisposable
    {
        private readonly IBalancaService _balancaService;

        /// <summary>
        /// The injected service is kept for the object's lifetime and disposed by Dispose, so it
        /// must not be used after this object is disposed.
        /// </summary>
        public BalancaAppService(IBalancaService balancaService)
        {
            _balancaService = balancaService;
        }

        public BalancaModel ObterPorId(int balancaId)
        {
            return Mapper.Map<Balanca, BalancaModel>(_balancaService.ObterPorId(balancaId));
        }

        public IEnumerable<BalancaModel> ObterTodos()
        {
            return Mapper.Map<IEnumerable<Balanca>, IEnumerable<BalancaModel>>(_balancaService.ObterTodos());
        }

        public void Dispose()
        {
            _balancaService.Dispose();
        }
    }
}
