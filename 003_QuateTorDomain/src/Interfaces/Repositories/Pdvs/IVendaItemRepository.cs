/*
 * Declares operations on VendaItem. Incluir returns the item and Cancelar works by long id. The
 * Definir members take one item, or a sequence for the Ratiado variants and DefinirValorOutro.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Collections.Generic;

namespace QuateTor.Domain.Interfaces.Repositories.Pdvs
{
    public interface IVendaItemRepository
    {
        VendaItem Incluir(VendaItem item);

        void DefinirDesconto(VendaItem item);

        void DefinirDescontoRatiado(IEnumerable<VendaItem> itens);

        void DefinirAcrescimo(VendaItem item);

        void DefinirAcrescimoRatiado(IEnumerable<VendaItem> itens);

        void DefinirValorOutro(IEnumerable<VendaItem> itens);

        void Cancelar(long itemId);
    }
}
