/*
 * Read-only access to price table items on the financial side, forwarding lookup by item id and
 * the full listing to the injected repository. ObterTodos takes no price table id, so any
 * narrowing to one table happens outside this service.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Interfaces.Repositories.Financeiro;
using QuateTor.Domain.Interfaces.Services.Financeiro;
using System.Collections.Generic;

namespace QuateTor.Domain.Services.Financeiro
{
    public class TabelaPrecoItemFinanceiroService : ITabelaPrecoItemFinanceiroService
    {
        private readonly ITabelaPrecoItemFinanceiroRepository _tabelaPrecoItemFinanceiroRepository;

        public TabelaPrecoItemFinanceiroService(ITabelaPrecoItemFinanceiroRepository tabelaPrecoItemFinanceiroRepository)
        {
            _tabelaPrecoItemFinanceiroRepository = tabelaPrecoItemFinanceiroRepository;
        }

        /// <summary>
        /// Needs the item's own id, not the id of its price table.
        /// </summary>
        public TabelaPrecoItem ObterPorId(int tabelaPrecoItemId)
        {
            return _tabelaPrecoItemFinanceiroRepository.ObterPorId(tabelaPrecoItemId);
        }

        public IEnumerable<TabelaPrecoItem> ObterTodos()
        {
            return _tabelaPrecoItemFinanceiroRepository.ObterTodos();
        }
    }
}
