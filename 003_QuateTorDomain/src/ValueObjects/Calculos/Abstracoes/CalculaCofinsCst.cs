/*
 * Abstract strategy: subclasses turn a sale item and company configuration into its
 * VendaItemCofins result.
 */
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.Vendas;

namespace QuateTor.Domain.ValueObjects.Calculos.Abstracoes
{
    public abstract class CalculaCofinsCst
    {
        public abstract VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao);
    }
}
