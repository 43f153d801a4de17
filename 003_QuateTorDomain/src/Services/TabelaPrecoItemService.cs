/*
 * Handles batch operations on price-table items. Insert, update and delete each take a whole
 * collection and hand it to ITabelaPrecoItemRepository in one call, with no validation or per-item
 * handling here.
 */
using QuateTor.Domain.Entities.TabelasPreco;
using QuateTor.Domain.Interfaces.Repositories;
using QuateTor.Domain.Interfaces.Services;
using System.Collections.Generic;

namespace QuateTor.Domain.Services
{
    public class TabelaPrecoItemService : ITabelaPrecoItemService
    {
        private readonly ITabelaPrecoItemRepository _tabelaPrecoItemRepository;

        public TabelaPrecoItemService(ITabelaPrecoItemRepository tabelaPrecoItemRepository)
        {
            _tabelaPrecoItemRepository = tabelaPrecoItemRepository;
        }

        public void Incluir(IEnumerable<TabelaPrecoItem> itens)
        {
            _tabelaPrecoItemRepository.Incluir(itens);
        }

        public void Alterar(IEnumerable<TabelaPrecoItem> itens)
        {
            _tabelaPrecoItemRepository.Alterar(itens);
        }

        public void Excluir(IEnumerable<TabelaPrecoItem> itens)
        {
            _tabelaPrecoItemRepository.Excluir(itens);
        }
    }
}
