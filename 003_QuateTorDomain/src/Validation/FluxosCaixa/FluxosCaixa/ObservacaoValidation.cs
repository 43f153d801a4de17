/*
 * Treats a missing observation as valid: null or empty returns true, otherwise the length must be
 * at most 100, so 100 characters pass and 101 fail.
 */
namespace QuateTor.Domain.Validation.FluxosCaixa.FluxosCaixa
{
    public class ObservacaoValidation
    {
        public static bool FormaPagamentoValidar(string observacao)
        {
            if (string.IsNullOrEmpty(observacao) == true)
            {
                return true;
            }
            else if (observacao.Length <= 100)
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
