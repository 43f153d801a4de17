/*
 * Domain service for customer cards, in which every operation forwards to the injected
 * ICartaoClienteRepository with no checks of its own. The listing methods pass true for the Ativos
 * variants and false otherwise, leaving the filtering to the repository. Single lookups come in
 * two forms: ObterPorId and ObterPorIdAtivo call separate repository methods.
 */
using System.Collections.Generic;
using QuateTor.Domain.Entities.Bancarios;
using QuateTor.Domain.Interfaces.Repositories.Bancarios;
using QuateTor.Domain.Interfaces.Services.Bancarios;

namespace QuateTor.Domain.Services.Bancarios
{
    public class CartaoClienteService : ICartaoClienteService
    {
        private readonly ICartaoClienteRepository _cartaoClienteRepository;

        public CartaoClienteService(ICartaoClienteRepository cartaoClienteRepository)
        {
            _cartaoClienteRepository = cartaoClienteRepository;
        }   

        /// <summary>
        /// The card is not validated before insertion. The return value comes straight from the
        /// repository.
        /// </summary>
        public CartaoCliente Incluir(CartaoCliente cartaoCliente)
        {
            return _cartaoClienteRepository.Incluir(cartaoCliente);
        }

        public void Alterar(CartaoCliente cartaoCliente)
        {
            _cartaoClienteRepository.Alterar(cartaoCliente);
        }

        public void Desativar(int cartaoClienteId)
        {
            _cartaoClienteRepository.Desativar(cartaoClienteId);
        }

        public void Excluir(int cartaoClienteId)
        {
            _cartaoClienteRepository.Excluir(cartaoClienteId);
        }

        /// <summary>
        /// Passes no company or other filter.
        /// </summary>
        public void ExcluirTodos()
        {
            _cartaoClienteRepository.ExcluirTodos();
        }

        public CartaoCliente ObterPorId(int cartaoClienteId)
        {
            return _cartaoClienteRepository.ObterPorId(cartaoClienteId);
        }

        /// <summary>
        /// Goes to a repository method separate from ObterPorId, so any active-only rule lives
        /// there.
        /// </summary>
        public CartaoCliente ObterPorIdAtivo(int cartaoClienteId)
        {
            return _cartaoClienteRepository.ObterPorIdAtivo(cartaoClienteId);
        }
      

        public IEnumerable<CartaoCliente> ObterTodos()
        {
            return _cartaoClienteRepository.ObterTodos(false);
        }

        public IEnumerable<CartaoCliente> ObterTodosAtivos()
        {
            return _cartaoClienteRepository.ObterTodos(true);
        }

        /// <summary>
        /// Passes true together with the company id, and the repository applies both filters.
        /// </summary>
        public IEnumerable<CartaoCliente> ObterTodosAtivosPorEmpresa(int empresaId)
        {
            return _cartaoClienteRepository.ObterTodosPorEmpresa(true, empresaId);
        }

        public IEnumerable<CartaoCliente> ObterTodosPorEmpresa(int empresaId)
        {
            return _cartaoClienteRepository.ObterTodosPorEmpresa(false, empresaId);
        }
    }
}
