/*
 * Rejects null or empty references and accepts others whose trimmed length is at most 20
 * characters.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class ReferenciaValidation
    {
        public static bool ReferenciaValidar(string referencia)
        {
            if (string.IsNullOrEmpty(referencia))
            {
                return false;
            }

            return referencia.Trim().Length <= 20;
        }
    }
}
