/*
 * Exposes card operations (add, update, delete, fetch by id, fetch all) by passing each call
 * unchanged to the injected card repository. Nothing is validated or transformed here, so any
 * rules on cards are enforced by the repository or by callers.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Pdvs
{
    public class CartaoService : ICartaoService
    {
        /// <summary>
        /// The only dependency; every method delegates to it and returns its result as is.
        /// </summary>
        readonly ICartaoRepository _cartaoRepository;

        public CartaoService(ICartaoRepository cartaoRepository)
        {
            _cartaoRepository = cartaoRepository;
        }

        public void Alterar(Cartao cartao)
        {
            _cartaoRepository.Alterar(cartao);
        }

        public void Excluir(int cartaoId)
        {
            _cartaoRepository.Excluir(cartaoId);
        }

        public void Incluir(Cartao cartao)
        {
            _cartaoRepository.Incluir(cartao);
        }

        public Cartao ObterPorId(int cartaoId)
        {
            return _cartaoRepository.ObterPorId(cartaoId);
        }

        public IEnumerable<Cartao> ObterTodos()
        {
            return _cartaoRepository.ObterTodos();
        }
    }
}
