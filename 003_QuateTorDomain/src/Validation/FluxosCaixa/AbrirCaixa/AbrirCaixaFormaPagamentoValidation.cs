/*
 * Accepts only payment-form id 1, marked dinheiro, for opening the register; any other id, zero or
 * negative included, returns false.
 */
namespace QuateTor.Domain.Validation.FluxosCaixa.AbrirCaixa
{
    public class AbrirCaixaFormaPagamentoValidation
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
