/*
 * Serves BancoConta lookups by passing each call straight to the injected repository, and disposes
 * that repository when it is disposed.
 */
using RalsaLia.Financeiro.Domain.Domain.Bancarios;
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Bancarios;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Bancarios;

namespace RalsaLia.Financeiro.Domain.Services.Bancarios
{
    public class BancoContaService : IBancoContaService
    {
        private readonly IBancoContaRepository _cancoContaRepository;

        public BancoContaService(IBancoContaRepository cancoContaRepository)
        {
            _cancoContaRepository = cancoContaRepository;
        }

        /// <summary>
        /// The lookup needs both the string account id and the empresaId, and both go to the
        /// repository unchanged.
        /// </summary>
        public BancoConta ObterPorId(string bancoContaId, int empresaId)
        {
            return _cancoContaRepository.ObterPorId(bancoContaId, empresaId);
        }

        public System.Collections.Generic.IEnumerable<BancoConta> ObterTodos()
        {
            return _cancoContaRepository.ObterTodos();
        }


        /// <summary>
        /// Disposes the repository passed to the constructor, so that instance ends with this
        /// service.
        /// </summary>
        public void Dispose()
        {
            _cancoContaRepository.Dispose();
        }
    }
}
