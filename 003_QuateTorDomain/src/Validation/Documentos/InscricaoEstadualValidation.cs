/*
 * Treats a state registration as valid whenever it is neither null nor empty; no format or
 * check-digit test follows.
 */
namespace QuateTor.Domain.Validation.Documentos
{
    public class InscricaoEstadualValidation
    {
        public static bool ValidarInscricaoEstadual(string ie)
        {

            if (string.IsNullOrEmpty(ie))
                return false;

            return true;
        }
    }
}
