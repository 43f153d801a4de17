/*
 * Handles CST 02 for COFINS as a percentage of the item value, with the rate taken from the
 * product's AliquotaCofins.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Cofins
{
    public class CalculaCofinsCst02 : CalculaCofinsCst
    {
        public override VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is ValorItem times AliquotaCofins over 100; for example, 50 at 3
            // gives 1.5.
            var vendaItemCofins = new VendaItemCofins
            {
                Cst = vendaItem.Produto.CstPisCofins,
                ValorBaseDeCalculo = vendaItem.ValorItem,
                AliquotaPercetual = vendaItem.Produto.AliquotaCofins,
                ValorImpostoDevido = vendaItem.ValorItem * (vendaItem.Produto.AliquotaCofins / 100)
            };

            return vendaItemCofins;
        }
    }
}
