/*
 * Handles CST 04 for PIS: only the product's CST goes into the record, and base, rate and amount
 * due keep their defaults.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Pis
{
    public class CalculaPisCst04 : CalculaPisCst
    {
        public override VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            var vendaItemPis = new VendaItemPis
            {
                Cst = vendaItem.Produto.CstPisCofins
            };

            return vendaItemPis;
        }
    }
}
