/*
 * Handles CST 03 for COFINS per unit sold, so the base is the quantity rather than a money value.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Cofins
{
    public class CalculaCofinsCst03 : CalculaCofinsCst
    {
        public override VendaItemCofins ObterCofins(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is quantity times the product's fixed per-unit rate
            // AliquotaCofinsReal; for example, 10 units at 0.5 give 5. No percentage rate is set.
            var vendaItemCofins = new VendaItemCofins
            {
                Cst = vendaItem.Produto.CstPisCofins,
                QuantidadeVendida = vendaItem.Quantidade,
                ValorBaseDeCalculo = vendaItem.Quantidade,
                AliquotaReal = vendaItem.Produto.AliquotaCofinsReal,
                ValorImpostoDevido = vendaItem.Quantidade * vendaItem.Produto.AliquotaCofinsReal
            };

            return vendaItemCofins;
        }
    }
}
