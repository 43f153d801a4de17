/*
 * Handles CST 01 for PIS as a percentage of the item value, with the rate read from the item's own
 * PIS tax data.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Pis
{
    public class CalculaPisCst01 : CalculaPisCst
    {
        public override VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is ValorItem times the rate over 100; for example, 200 at 1.65 gives
            // 3.3.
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
