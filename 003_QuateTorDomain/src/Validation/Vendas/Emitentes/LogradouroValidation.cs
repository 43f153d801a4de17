/*
 * Requires a street name that is neither null nor empty and whose trimmed length is at most 60
 * characters.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class LogradouroValidation
    {
        public static bool ValidarLogradouro(string logradouro)
        {
            if (string.IsNullOrEmpty(logradouro))
            {
                return false;
            }
            if (logradouro.Trim().Length > 60)
            {
                return false;
            }
            return true;
        }
    }
}
