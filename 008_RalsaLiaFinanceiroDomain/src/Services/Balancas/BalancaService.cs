/*
 * Serves Balanca lookups by passing each call unchanged to the injected IBalancaRepository.
 */
using RalsaLia.Financeiro.Domain.Domain.Balancas;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Balancas;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Balancas;

namespace RalsaLia.Financeiro.Domain.Services.Balancas
{
    public class BalancaService : IBalancaService
    {
        private readonly IBalancaRepository _balancaRepository;

        public BalancaService(IBalancaRepository balancaRepository)
        {
            _balancaRepository = balancaRepository;
        }

        public Balanca ObterPorId(int balancaId)
        {
            return _balancaRepository.ObterPorId(balancaId);
        }

        public System.Collections.Generic.IEnumerable<Balanca> ObterTodos()
        {
            return _balancaRepository.ObterTodos();
        }


        /// <summary>
        /// Disposes the injected repository, so the service owns it, and that repository instance
        /// should not be used after the service is disposed.
        /// </summary>
        public void Dispose()
        {
            _balancaRepository.Dispose();
        }
    }
}
