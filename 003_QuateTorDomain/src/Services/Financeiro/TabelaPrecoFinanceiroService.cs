/*
 * Read-only access to price tables on the financial side: lookup by id and full listing, forwarded
 * to the injected repository with no checks, mapping or caching added.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Financeiro
{
    public class TabelaPrecoFinanceiroService : ITabelaPrecoFinanceiroService
    {
        private readonly ITabelaPrecoFinanceiroRepository _tabelaPrecoFinanceiroRepository;

        public TabelaPrecoFinanceiroService(ITabelaPrecoFinanceiroRepository tabelaPrecoFinanceiroRepository)
        {
            _tabelaPrecoFinanceiroRepository = tabelaPrecoFinanceiroRepository;
        }

        /// <summary>
        /// The id is passed as given; zero, negative or unknown ids are left to the repository.
        /// </summary>
        public TabelaPreco ObterPorId(int tabelaPrecoId)
        {
            return _tabelaPrecoFinanceiroRepository.ObterPorId(tabelaPrecoId);
        }

        public IEnumerable<TabelaPreco> ObterTodos()
        {
            return _tabelaPrecoFinanceiroRepository.ObterTodos();
        }
    }
}
