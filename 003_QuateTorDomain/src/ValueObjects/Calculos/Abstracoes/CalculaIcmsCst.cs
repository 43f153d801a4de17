/*
 * Abstract strategy; CalculaIcms picks a subclass per item's CST string.
 */
using QuateTor.Domain.Entities.Vendas;

namespace QuateTor.Domain.ValueObjects.Calculos.Abstracoes
{
    public abstract class CalculaIcmsCst
    {
        public abstract VendaItemIcms ObterIcms(VendaItem vendaItem);
    }
}
