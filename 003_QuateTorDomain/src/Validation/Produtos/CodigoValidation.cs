/*
 * Rejects null or empty codes and accepts others whose trimmed length is at most 60 characters.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class CodigoValidation
    {
        public static bool CodigoValidar(string codigo)
        {
            if (string.IsNullOrEmpty(codigo))
            {
                return false;
            }

            return codigo.Trim().Length <= 60;
        }
    }
}
