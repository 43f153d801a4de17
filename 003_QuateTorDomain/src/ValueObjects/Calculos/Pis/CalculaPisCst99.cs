/*
 * Handles CST 99 for PIS with the same arithmetic as CST 01, a percentage of the item value at the
 * rate from the item's PIS tax data.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Pis
{
    public class CalculaPisCst99 : CalculaPisCst
    {
        public override VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is ValorItem times the rate over 100; for example, 80 at 1.65 gives
            // 1.32.
            var vendaItemPis = new VendaItemPis
            {
                Cst = vendaItem.Produto.CstPisCofins,
                ValorBaseDeCalculo = vendaItem.ValorItem,
                AliquotaPercetual = vendaItem.Imposto.Pis.AliquotaPercetual,
                ValorImpostoDevido = vendaItem.ValorItem * (vendaItem.Imposto.Pis.AliquotaPercetual / 100)
            };

            return vendaItemPis;
        }
    }
}
