/*
 * True when the values informed across all payments of the payment's sale add up to no more than
 * the sum of that sale's item values.
 */
using System.Linq;
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.Validation.Pagamentos
{
    public class ValorPagoValidoValidation
    {
        public static bool ValorPagoValidar(Pagamento pagamento)
        {
            // The payment being checked counts only if it is already in Venda.Pagamentos.
            decimal valorPagamento = pagamento.Venda.Pagamentos.Sum(x => x.ValorInformado);
            decimal valorVenda = pagamento.Venda.Itens.Sum(x => x.ValorItem);

            return valorPagamento <= valorVenda;
        }
    }
}
