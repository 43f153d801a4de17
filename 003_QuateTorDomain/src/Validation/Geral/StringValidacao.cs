/*
 * Extension method that returns true for null, empty or whitespace-only text, so callers such as
 * the barcode check treat all three alike.
 */
namespace QuateTor.Domain.Validation.Geral
{
    public static class StringValidacao
    {
        public static bool StringEstaVazia(this string texto)
        {
            if (string.IsNullOrEmpty(texto))
            {
                return true;
            }

            if (string.IsNullOrWhiteSpace(texto))
            {
                return true;
            }

            return false;
        }
    }
}
