/*
 * Domain service that returns the office record by delegating to the injected office repository,
 * and disposes that repository with itself.
 */
using RalsaLia.Financeiro.Domain.Domain.Escritorios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Escritorios;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Escritorios;

namespace RalsaLia.Financeiro.Domain.Services.Escritorios
{
    public class EscritorioService : IEscritorioService
    {
        private readonly IEscritorioRepository _escritorioRepository;

        public EscritorioService(IEscritorioRepository escritorioRepository)
        {
            _escritorioRepository = escritorioRepository;
        }

        /// <summary>
        /// Takes no id, so the repository decides which office record comes back.
        /// </summary>
        public Escritorio ObterEscritorio()
        {
            return _escritorioRepository.ObterEscritorio();
        }

        public void Dispose()
        {
            _escritorioRepository.Dispose();
        }
    }
}
