/*
 * Spreads a sale-level surcharge across items in proportion to each item's ValorItem over valorCfe
 * and stores each rounded share in ValorAcrescimoRatiado. It then adds any rounding gap to the
 * item with the largest share, so the shares sum to the surcharge. Items are changed in place, and
 * the same sequence is returned.
 */
using QuateTor.Domain.Entities.Vendas;
using System.Collections.Generic;
using System.Linq;
using QuateTor.Domain.ValueObjects.Calculos.Calculos;
namespace QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens
{
    public class RateioAcrescimoItens
    {
        public static IEnumerable<VendaItem> RatiarAcrescimoDaVendaNosItens(decimal valorCfe, decimal valorAcrescimoSubTotal, IEnumerable<VendaItem> itens)
        {
            foreach (var item in itens)
            {
                // The item's share of valorCfe as a percentage; for example, an item of 25 in 100
                // gives 25, so a surcharge of 4 gives a share of 1.
                var valorItemPtc = (item.ValorItem * 100) / valorCfe;
                var valorAcrescimoRatiadoSemArrendondar = (valorAcrescimoSubTotal * (valorItemPtc / 100));
                item.ValorAcrescimoRatiado = Numerico.ArredondarValorComDuasCasasDecimais(valorAcrescimoRatiadoSemArrendondar);
            }

            return CorrigirRateiosNosItens(valorAcrescimoSubTotal, itens);
        }

        // A soma das dizimas dpeois do 4 algarismo n for o valor do subtotal dos acrescimos então inclua a diferença no maior item da venada
        private static IEnumerable<VendaItem> CorrigirRateiosNosItens(decimal valorAcrescimoSubTotal, IEnumerable<VendaItem> itens)
        {
            var somaRateadoAcrescimo = itens.ToList().Sum(x => x.ValorAcrescimoRatiado);

            if (somaRateadoAcrescimo == valorAcrescimoSubTotal)
                return itens;

            long vendaItemIdMaiorRateadoAcrescimo = 0;
            decimal valorMaiorRateadoAcrescimo = 0;
            decimal diferencaRateadoAcrescimo = 0;

            // The gap can be negative, in which case the largest share is reduced.
            diferencaRateadoAcrescimo = valorAcrescimoSubTotal - somaRateadoAcrescimo;

            foreach (var item in itens)
            {
                // Strict greater-than keeps the first of several equal shares. For example, three
                // items of 10 in 30 with a surcharge of 1.00 give 0.333... each; if each rounds to
                // 0.33, the 0.01 gap goes to the first item.
                if (item.ValorAcrescimoRatiado > valorMaiorRateadoAcrescimo)
                {
                    vendaItemIdMaiorRateadoAcrescimo = item.VendaItemId;
                    valorMaiorRateadoAcrescimo = item.ValorAcrescimoRatiado;
                }
            }

            // ToList builds a new list, but it holds the same item objects, so this addition
            // changes the item seen through itens.
            itens.ToList().Find(x => x.VendaItemId == vendaItemIdMaiorRateadoAcrescimo).ValorAcrescimoRatiado += diferencaRateadoAcrescimo;

            return itens;
        }
    }
}
