/*
 * Accepts only payment-form id 1, marked dinheiro, for a supply entry; any other id, zero or
 * negative included, returns false.
 */
namespace QuateTor.Domain.Validation.FluxosCaixa.Suprimento
{
    public class SuprimentoFormaPagamentoValidation
    {
        public static bool FormaPagamentoValidar(int formaPagamentoId)
        {
            if (formaPagamentoId == 1)//dinheiro
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
