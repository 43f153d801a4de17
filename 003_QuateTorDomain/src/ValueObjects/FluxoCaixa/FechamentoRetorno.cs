/*
 * One row of a cash closing: a payment method with its summed sales, cancellations, supplies,
 * withdrawals and resulting total.
 */
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.ValueObjects.FluxoCaixa
{
    public class FechamentoRetorno
    {
        public FormaPagamento FormaPagamento { get; set; }

        public decimal ValorVenda { get; set; }

        public decimal ValorCancelado { get; set; }

        public decimal ValorSuprimento { get; set; }

        public decimal ValorSangria { get; set; }

        public decimal ValorTotal { get; set; }
    }
}
