/*
 * Requires a neighbourhood name that is present and at most 60 characters after trimming. A string
 * of only spaces still passes.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class BairroValidation
    {
        public static bool BairroValidar(string bairro)
        {
            if (string.IsNullOrEmpty(bairro))
            {
                return false;
            }
            if (bairro.Trim().Length > 60)
            {
                return false;
            }
            return true;
        }
    }
}
