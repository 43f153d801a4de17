/*
 * Requires a municipality name that is present and no longer than 60 characters once surrounding
 * spaces are trimmed.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class MunicipioValidation
    {
        public static bool ValidarMunicipio(string municipio)
        {
            if (string.IsNullOrEmpty(municipio))
            {
                return false;
            }
            if (municipio.Trim().Length > 60)
            {
                return false;
            }
            return true;
        }
    }
}
