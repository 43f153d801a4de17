/*
 * Exposes ICartaoService to the application layer, converting Cartao domain results into
 * CartaoModel with AutoMapper's static Mapper. No filtering or validation happens here.
 */
using AutoMapper;
using RalsaLia.Financeiro.Applications.Interfaces.ContasPagarReceber;
using RalsaLia.Financeiro.Applications.Models.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber;
using System;
using System.Collections.Generic;

namespace RalsaLia.Financeiro.Applications.Services.ContasPagarReceber
{
    public class CartaoAppService : ICartaoAppService, IDisposable
    {
        private readonly ICartaoService _cartaoService;

        public CartaoAppService(ICartaoService cartaoService)
        {
            _cartaoService = cartaoService;
        }

        /// <summary>
        /// Lookup needs both cartaoId and empresaId; the pair is forwarded as is, and the mapped
        /// result is returned.
        /// </summary>
        public CartaoModel ObterPorId(int cartaoId, int empresaId)
        {
            return Mapper.Map<Cartao, CartaoModel>(_cartaoService.ObterPorId(cartaoId, empresaId));
        }

        public IEnumerable<CartaoModel> ObterTodos()
        {
            return Mapper.Map<IEnumerable<Cartao>, IEnumerable<CartaoModel>>(_cartaoService.ObterTodos());
        }

        /// <summary>
        /// Disposing this object also disposes the injected service.
        /// </summary>
        public void Dispose()
        {
            _cartaoService.Dispose();
        }
    }
}
