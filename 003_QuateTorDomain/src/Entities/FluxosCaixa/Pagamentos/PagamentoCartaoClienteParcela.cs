/*
 * One installment: its 1-based number and its amount.
 */
namespace QuateTor.Domain.Entities.FluxosCaixa.Pagamentos
{
    public class PagamentoCartaoClienteParcela
    {
        public int Numero { get; set; }
        public decimal Valor { get; set; }
    }
}
