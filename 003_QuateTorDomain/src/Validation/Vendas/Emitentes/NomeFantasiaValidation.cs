/*
 * Accepts a trade name whose trimmed length is 60 or less, so an empty name passes.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class NomeFantasiaValidation
    {
        public static bool ValidarNomeFantasia(string nomeFantasia)
        {
            return nomeFantasia.Trim().Length <= 60;
        }
    }
}
