/*
 * True when double.TryParse, under the current culture, accepts the text; the parsed value is
 * discarded.
 */
namespace QuateTor.Domain.Validation.Numeros
{
    public class NumeroValidation
    {
        public static bool NumeroValidar(string texto)
        {
            double valor = 0;
            return double.TryParse(texto, out valor);
        }
    }
}
