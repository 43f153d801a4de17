/*
 * Domain service for cards that forwards each call to the injected card repository and adds no
 * logic of its own. Disposing the service disposes that repository.
 */
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.ContasPagarReceber;
using RalsaLia.Financeiro.Domain.Interfaces.Services.ContasPagarReceber;

namespace RalsaLia.Financeiro.Domain.Services.ContasPagarReceber
{
    public class CartaoService : ICartaoService
    {
        private readonly ICartaoRepository _cartaoRepository;

        public CartaoService(ICartaoRepository cartaoRepository)
        {
            _cartaoRepository = cartaoRepository;
        }

        /// <summary>
        /// Passes both the card id and the company id to the repository unchanged.
        /// </summary>
        public Cartao ObterPorId(int cartaoId, int empresaId)
        {
            return _cartaoRepository.ObterPorId(cartaoId, empresaId);
        }

        public IEnumerable<Cartao> ObterTodos()
        {
            return _cartaoRepository.ObterTodos();
        }

        public void Dispose()
        {
            _cartaoRepository.Dispose();
        }
    }
}
