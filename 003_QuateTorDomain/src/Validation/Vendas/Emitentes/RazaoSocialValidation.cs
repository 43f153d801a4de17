/*
 * Requires a company name that is not null or empty and whose trimmed length does not exceed 60
 * characters.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class RazaoSocialValidation
    {
        public static bool ValidarRazaoSocial(string razaoSocial)
        {
            if (string.IsNullOrEmpty(razaoSocial))
            {
                return false;
            }
            if (razaoSocial.Trim().Length > 60)
            {
                return false;
            }
            return true;
        }
    }
}
