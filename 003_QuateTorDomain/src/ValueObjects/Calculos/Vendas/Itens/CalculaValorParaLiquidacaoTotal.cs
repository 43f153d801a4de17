/*
 * Works out what is still unpaid on a sale: the sum of ValorItem over active items minus the sum
 * of ValorInformado over all payments, floored at zero. A null sale or null item list gives 0.
 */
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Vendas;
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens
{ 
    public class CalculaValorParaLiquidacaoTotal
    {
        public static decimal Calcular(Venda venda)
        {
            if (venda == null || venda.Itens == null)
                return 0;

            decimal ValorTotalVenda = venda.Itens.Where(x=> x.Ativo == true).Sum(x => x.ValorItem);
            decimal ValorTotalPagamento = venda.Pagamentos.Sum(x => x.ValorInformado);
            decimal totalLiquidacao = ValorTotalVenda - ValorTotalPagamento;

            // Overpayment is not reported here; for example, items of 100 with payments of 120
            // give -20, which is returned as 0.
            return totalLiquidacao > 0 ? totalLiquidacao : 0;
        }
    }
}
