/*
 * Treats a sale as paid when all payments plus its discount reach the total of its active items;
 * overpayment also counts, and inactive items are left out of the total.
 */
using System.Linq;

namespace QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens
{
    public class VendaTotalmentePago
    {
        public static bool VendaFoiTotalmentePaga(Entities.Vendas.Venda venda)
        {
            decimal totalPago = venda.Pagamentos.Sum(x => x.ValorInformado) + venda.ValorDesconto;
            decimal totalItens = venda.Itens.Where(x => x.Ativo).Sum(x => x.ValorItem); 

            var valorPagamento = totalPago >= totalItens;

            return valorPagamento;
        }
    }
}
