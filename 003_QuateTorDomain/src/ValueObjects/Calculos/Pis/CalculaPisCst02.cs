/*
 * Handles CST 02 for PIS as a percentage of the item value, with the rate taken from the product's
 * AliquotaPis.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Pis
{
    public class CalculaPisCst02 : CalculaPisCst
    {
        public override VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is ValorItem times AliquotaPis over 100; for example, 40 at 2 gives
            // 0.8.
            var vendaItemPis = new VendaItemPis
            {
                Cst = vendaItem.Produto.CstPisCofins,
                ValorBaseDeCalculo = vendaItem.ValorItem,
                AliquotaPercetual = vendaItem.Produto.AliquotaPis,
                ValorImpostoDevido = vendaItem.ValorItem * (vendaItem.Produto.AliquotaPis / 100)
            };

            return vendaItemPis;
        }
    }
}
