/*
 * Requires a CEP that is present and at most 8 characters once trimmed. There is no lower bound,
 * so "123" passes.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class CepValidation
    {
        public static bool CepValidar(string cep)
        {
            if (string.IsNullOrEmpty(cep))
            {
                return false;
            }
            if (cep.Trim().Length > 8)
            {
                return false;
            }
            return true;
        }
    }
}
