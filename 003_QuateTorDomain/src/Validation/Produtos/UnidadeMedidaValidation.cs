/*
 * Rejects null or empty units and accepts others whose trimmed length is at most 6 characters.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class UnidadeMedidaValidation
    {
        public static bool UnidadeMedidaValidar(string unidadeMedida)
        {
            if (string.IsNullOrEmpty(unidadeMedida))
            {
                return false;
            }

            return unidadeMedida.Trim().Length <= 6;
        }
    }
}
