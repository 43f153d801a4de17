/*
 * Handles CST 05 for PIS by filling the base with ValorItem and the percentage rate from the
 * product.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Pis
{
    public class CalculaPisCst05 : CalculaPisCst
    {
        public override VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // ValorImpostoDevido is not computed here and stays at its default.
            var vendaItemPis = new VendaItemPis
            {
                Cst = vendaItem.Produto.CstPisCofins,
                ValorBaseDeCalculo = vendaItem.ValorItem,
                AliquotaPercetual = vendaItem.Produto.AliquotaPis,
            };

            return vendaItemPis;
        }
    }
}
