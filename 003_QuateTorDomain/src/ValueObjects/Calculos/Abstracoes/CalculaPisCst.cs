/*
 * Abstract strategy: subclasses turn a sale item and company configuration into its VendaItemPis
 * result.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Vendas;

namespace QuateTor.Domain.ValueObjects.Calculos.Abstracoes
{
    public abstract class CalculaPisCst
    {
        public abstract VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao);
    }
}
