/*
 * Handles CST 05 for COFINS: it fills the base with ValorItem and the percentage rate from the
 * product.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Cofins
{
    public class CalculaCofinsCst05 : CalculaCofinsCst
    {
        public override VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // No amount due is computed here, so ValorImpostoDevido stays at its default even
            // though base and rate are set.
            var vendaItemCofins = new VendaItemCofins
            {
                Cst = vendaItem.Produto.CstPisCofins,
                ValorBaseDeCalculo = vendaItem.ValorItem,
                AliquotaPercetual = vendaItem.Produto.AliquotaCofins,
            };

            return vendaItemCofins;
        }
    }
}
