/*
 * Handles CST 99 for COFINS with the same arithmetic as CST 01, a percentage of the item value at
 * the rate from the item's tax data.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Cofins
{
    public class CalculaCofinsCst99 : CalculaCofinsCst
    {
        public override VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is ValorItem times the rate over 100; for example, 80 at 7.6 gives
            // 6.08.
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
