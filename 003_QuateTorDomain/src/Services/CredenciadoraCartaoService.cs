/*
 * Gives read-only access to CredenciadoraCartao records, passing lookups by id and the full
 * listing straight to the injected repository with no extra logic.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services.FluxosCaixa;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class CredenciadoraCartaoService : ICredenciadoraCartaoService
    {
        private readonly ICredenciadoraCartaoRepository _credenciadoraCartaoRepository;

        public CredenciadoraCartaoService(ICredenciadoraCartaoRepository credenciadoraCartaoRepository)
        {
            _credenciadoraCartaoRepository = credenciadoraCartaoRepository;
        }

        /// <summary>
        /// The id is a string here, unlike the other services in this namespace, and it is
        /// forwarded as given.
        /// </summary>
        public CredenciadoraCartao ObterPorId(string credenciadoraCartaoId)
        {
            return _credenciadoraCartaoRepository.ObterPorId(credenciadoraCartaoId);
        }

        public IEnumerable<CredenciadoraCartao> ObterTodos()
        {
            return _credenciadoraCartaoRepository.ObterTodos();
        }
    }
}
