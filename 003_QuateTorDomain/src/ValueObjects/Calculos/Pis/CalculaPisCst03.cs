/*
 * Handles CST 03 for PIS per unit sold, using the quantity as the base instead of a money value.
 */
using QuateTor.Domain.ValueObjects.Calculos.Abstracoes;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Entities.Empresas;

namespace QuateTor.Domain.ValueObjects.Calculos.Pis
{
    public class CalculaPisCst03 : CalculaPisCst
    {
        public override VendaItemPis ObterPis(VendaItem vendaItem, EmpresaConfiguracao empresaConfiguracao)
        {
            // The amount due is quantity times the product's per-unit AliquotaPisReal; for
            // example, 4 units at 0.25 give 1. No percentage rate is set.
            var vendaItemPis = new VendaItemPis
            {
                Cst = vendaItem.Produto.CstPisCofins,
                QuantidadeVendida = vendaItem.Quantidade,
                ValorBaseDeCalculo = vendaItem.Quantidade,
                AliquotaReal = vendaItem.Produto.AliquotaPisReal,
                ValorImpostoDevido = vendaItem.Quantidade * vendaItem.Produto.AliquotaPisReal
            };

            return vendaItemPis;
        }
    }
}
