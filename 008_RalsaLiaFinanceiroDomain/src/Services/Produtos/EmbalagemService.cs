/*
 * Serves packaging (Embalagem) lookups by passing each query unchanged to the injected repository:
 * by id, by unit of measure and factor, or all of them. Nothing is validated or transformed here,
 * so null or empty results come straight from the repository.
 */
using RalsaLia.Financeiro.Domain.Interfaces.Repositories.Produtos;
using RalsaLia.Financeiro.Domain.Interfaces.Services.Produtos;
using System.Collections.Generic;
using RalsaLia.Financeiro.Domain.Domain.Produtos;

namespace RalsaLia.Financeiro.Domain.Services.Produtos
{
    public class EmbalagemService : IEmbalagemService
    {
        private readonly IEmbalagemRepository _embalagemRepository;

        public EmbalagemService(IEmbalagemRepository embalagemRepository)
        {
            _embalagemRepository = embalagemRepository;
        }

        public Embalagem ObterPorId(int embalagemId)
        {
            return _embalagemRepository.ObterPorId(embalagemId);
        }

        public Embalagem ObterPorUnidadeEFator(string unidadeMedida, decimal fator)
        {
            return _embalagemRepository.ObterPorUnidadeEFator(unidadeMedida, fator);
        }

        public IEnumerable<Embalagem> ObterTodos()
        {
            return _embalagemRepository.ObterTodos();
        }
        
        /// <summary>
        /// Disposing the service disposes the repository it was given. A repository shared with
        /// other code is unusable once this runs.
        /// </summary>
        public void Dispose()
        {
            _embalagemRepository.Dispose();
        }
    }
}
