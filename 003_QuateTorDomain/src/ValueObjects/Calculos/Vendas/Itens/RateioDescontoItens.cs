using QuateTor.Domain.Entities.Vendas;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
namespace QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens
{
    /// <summary>
    /// Spreads the sale-level discount over the items in proportion to their value, and changes the
    /// items in place.
    /// </summary>
    public class RateioDescontoItens
    {
        /// <summary>
        /// valorCfe must not be zero. Each item's share is its value divided by valorCfe.
        /// </summary>
        public static IEnumerable<VendaItem> RatiarDescontoDaVendaNosItens(decimal valorCfe, decimal valorDescontoSubTotal, IEnumerable<VendaItem> itens)
        {
            foreach (var item in itens)
            {
                // For example, an item of 60 in a sale of 100 takes 60% of the discount.
                var valorItemPtc = (item.ValorItem * 100) / valorCfe;
                var valorDescontoRatiadoSemArrendondar = (valorDescontoSubTotal * (valorItemPtc / 100));
                // Each share is rounded to two decimals, so the shares can add up to a few cents
                // more or less than the discount.
                item.ValorDescontoRatiado = Numerico.ArredondarValorComDuasCasasDecimais(valorDescontoRatiadoSemArrendondar);
            }

            // The correction makes the shares add up exactly to the discount.
            return CorrigirRateiosNosItens(valorDescontoSubTotal, itens);
        }

        // A soma das dizimas dpeois do 4 algarismo n for o valor do subtotal de desconto então inclua a diferença no maior item da venada
        private static IEnumerable<VendaItem> CorrigirRateiosNosItens(decimal valorDescontoSubTotal, IEnumerable<VendaItem> itens)
        {
            // itens is enumerated again, so it must give back the same item objects each time.
            var somaRateadoDesconto = itens.ToList().Sum(x => x.ValorDescontoRatiado);

            if (somaRateadoDesconto == valorDescontoSubTotal)
                return itens;

            long vendaItemIdMaiorRateadoDesconto = 0;
            decimal valorMaiorRateadoDesconto = decimal.MinValue;
            decimal diferencaRateadoDesconto = 0;

            diferencaRateadoDesconto = valorDescontoSubTotal - somaRateadoDesconto;

            // The first item with the largest share is chosen, even when all shares are zero or
            // less.
            foreach (var item in itens)
            {
                if (item.ValorDescontoRatiado > valorMaiorRateadoDesconto)
                {
                    vendaItemIdMaiorRateadoDesconto = item.VendaItemId;
                    valorMaiorRateadoDesconto = item.ValorDescontoRatiado;
                }
            }

            // The difference, which may be negative, goes onto that item. If no item has the
            // chosen id, Find returns null and this line throws.
            itens.ToList().Find(x => x.VendaItemId == vendaItemIdMaiorRateadoDesconto).ValorDescontoRatiado += diferencaRateadoDesconto;

            return itens;
        }
    }
}
