/*
 * Lists the payment-form ids accepted for a sangria: 1, 2 and 10 through 13 return true and every
 * other id returns false, so 3 to 9, 14 and any negative id are rejected.
 */
namespace QuateTor.Domain.Validation.FluxosCaixa.Sangrias
{
    public class SangriaFormaPagamentoValidation
    {
        /// <summary>
        /// Each branch tests one literal; accepting another id takes one more branch before the
        /// final else.
        /// </summary>
        public static bool FormaPagamentoValidar(int formaPagamentoId)
        {
            if (formaPagamentoId == 1)
            {
                return true;
            }
            else if (formaPagamentoId == 2)
            {
                return true;
            }
            else if (formaPagamentoId == 10)
            {
                return true;
            }
            else if (formaPagamentoId == 11)
            {
                return true;
            }
            else if (formaPagamentoId == 12)
            {
                return true;
            }
            else if (formaPagamentoId == 13)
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
