using QuateTor.Domain.Entities.Vendas;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
namespace QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens
{
    /// <summary>
    /// Spreads the sale-level other charges over the items in proportion to their value, writing
    /// the result into ValorOutro in place.
    /// </summary>
    public class RateioValorOutroItens
    {
        /// <summary>
        /// valorCfe must not be zero, or the division throws. This method overwrites any ValorOutro
        /// the items already had.
        /// </summary>
        public static IEnumerable<VendaItem> RatiarValorOutroDaVendaNosItens(decimal valorCfe, decimal valorOutroSubTotal, IEnumerable<VendaItem> itens)
        {
            foreach (var item in itens)
            {
                // Share of the item as a percentage of the sale total.
                var valorItemPtc = (item.ValorItem * 100) / valorCfe;
                var valorRatiadoSemArrendondar = (valorOutroSubTotal * (valorItemPtc / 100));
                // Rounding each share can leave the total short or over by cents. The correction
                // below takes up that difference.
                item.ValorOutro = Numerico.ArredondarValorComDuasCasasDecimais(valorRatiadoSemArrendondar);
            }

            return CorrigirRateiosNosItens(valorOutroSubTotal, itens);
        }

        // A soma das dizimas dpeois do 4 algarismo n for o valor do subtotal dos outros valores então inclua a diferença no maior item da venada
        private static IEnumerable<VendaItem> CorrigirRateiosNosItens(decimal valorOutroSubTotal, IEnumerable<VendaItem> itens)
        {
            // itens is enumerated again here, so it must give back the same item objects each
            // time.
            var somaRateadoOutro = itens.ToList().Sum(x => x.ValorOutro);

            if (somaRateadoOutro == valorOutroSubTotal)
                return itens;

            long vendaItemIdMaiorRateadoOutro = itens.Select(x => x.VendaItemId).FirstOrDefault();
            decimal valorMaiorRateadoAcrescimo = 0;
            decimal diferencaRateadoOutro = 0;

            diferencaRateadoOutro = valorOutroSubTotal - somaRateadoOutro;

            // The first item with the largest value is chosen. If every value is zero or less, the
            // first item's id is used.
            foreach (var item in itens)
            {
                if (item.ValorOutro > valorMaiorRateadoAcrescimo)
                {
                    vendaItemIdMaiorRateadoOutro = item.VendaItemId;
                    valorMaiorRateadoAcrescimo = item.ValorOutro;
                }
            }

            // The whole difference goes onto the largest item. If no item has the chosen id, Find
            // returns null and this line throws.
            itens.ToList().Find(x => x.VendaItemId == vendaItemIdMaiorRateadoOutro).ValorOutro += diferencaRateadoOutro;

            return itens;
        }
    }
}
