/*
 * Customer-card purchase whose total Valor is split into QuantidadeParcelas installments by
 * ObterParcelas. The installment list lives in a private field that is cleared and rebuilt on
 * every call. The same collection instance is therefore returned each time, and a result obtained
 * earlier changes when the method is called again.
 */
using QuateTor.Domain.Entities.Bancarios;
using System.Collections.Generic;
using System.Linq;

namespace QuateTor.Domain.Entities.FluxosCaixa.Pagamentos
{
    public class PagamentoCartaoCliente
    {
        public PagamentoCartaoCliente()
        {
            CartaoCliente = new CartaoCliente();
            _parcelas = new List<PagamentoCartaoClienteParcela>();
        }
        public long PagamentoCartaoClienteId { get; set; }
        public CartaoCliente CartaoCliente { get; set; }
        /// <summary>
        /// Valor compra total 
        /// </summary>
        public decimal Valor { get; set; }
        public int QuantidadeParcelas { get; set; }
        public bool Ativo { get; set; }

        ICollection<PagamentoCartaoClienteParcela> _parcelas;
        public ICollection<PagamentoCartaoClienteParcela> ObterParcelas()
        {
            // A zero installment count or a zero total returns null rather than an empty list.
            if (QuantidadeParcelas == 0 || Valor == 0M)
            {
                return null;
            }

            _parcelas.Clear();

            for (var i = 1; i <= QuantidadeParcelas; i++)
            {
                // Each installment is Valor / count formatted to two decimals and parsed back; for
                // example, 100 / 3 = 33.333… becomes 33.33.
                _parcelas.Add(new PagamentoCartaoClienteParcela
                {
                    Numero = i,
                    Valor = decimal.Parse((Valor / QuantidadeParcelas).ToString("N2"))
                });
            }

            var valorParcelas = _parcelas.ToList().Sum(x => x.Valor);

            if (valorParcelas == Valor)
            {
                return _parcelas;
            }

            var diferenca = 0M;

            diferenca = Valor - valorParcelas;

            // Rounding fell short: 100 in 3 gives 99.99, so the 0.01 is added to the first
            // installment, giving 33.34, 33.33, 33.33.
            if (diferenca > 0)
            {
                _parcelas.FirstOrDefault().Valor += diferenca;
            }
            else
            {
                // Rounding overshot: 200 in 3 gives 66.67 × 3 = 200.01, so 0.01 is taken off the
                // last installment, giving 66.67, 66.67, 66.66.
                _parcelas.LastOrDefault().Valor += diferenca;
            }

            return _parcelas;
        }
    }
}
