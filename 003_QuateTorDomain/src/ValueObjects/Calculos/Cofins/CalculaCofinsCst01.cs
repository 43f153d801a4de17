/*
 * Handles CST 01 for COFINS as a percentage of the item value, taking the rate from the item's own
 * tax data rather than from the product.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Cofins
{
    public class CalculaCofinsCst01 : CalculaCofinsCst
    {
        public override VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is ValorItem times the rate over 100; for example, 200 at 7.6 gives
            // 15.2.
            var vendaItemCofins = new VendaItemCofins
            {
                Cst = vendaItem.Produto.CstPisCofins,
                ValorBaseDeCalculo = vendaItem.ValorItem,
                AliquotaPercetual = vendaItem.Imposto.Cofins.AliquotaPercetual,
                ValorImpostoDevido = vendaItem.ValorItem * (vendaItem.Imposto.Cofins.AliquotaPercetual / 100)
            };

            return vendaItemCofins;
        }
    }
}
