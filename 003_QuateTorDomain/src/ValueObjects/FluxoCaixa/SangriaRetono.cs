/*
 * Pairs a payment method with an amount, both set only by the constructor. IsValid accepts only a
 * strictly positive amount, so zero and negative results from Sangria fail.
 */
using QuateTor.Domain.Entities.FluxosCaixa;

namespace QuateTor.Domain.ValueObjects.FluxoCaixa
{
    public class SangriaRetono
    {
        public SangriaRetono(FormaPagamento formaPagamento, decimal valor)
        {
            FormaPagamento = formaPagamento;
            Valor = valor;
        }

        public FormaPagamento FormaPagamento { get; private set; }
        public decimal Valor { get; private set; }

        public bool IsValid()
        {
            return Valor > 0;
        }
    }
}
