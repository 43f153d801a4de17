/*
 * Simples Nacional always passes; under any other regime a CST is required, and CST "03" also
 * needs a nonzero real rate.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Validation.Produtos
{
    public class AliquotaPisCofinsRealValidation
    {
        public static bool AliquotaPisCofinsRealValidar(EnumRegimeTributario enumRegimeTributario, string cstPisCofins, decimal aliquotaPisCofinsReal)
        {
            if (enumRegimeTributario == EnumRegimeTributario.SimplesNacional)
            {
                return true;
            }

            if (string.IsNullOrEmpty(cstPisCofins))
            {
                return false;
            }

            // Example: RegimeNormal with "03" and 0 gives false, while "03" with 1.65 or "01" with
            // 0 gives true.
            if (cstPisCofins.Equals("03") && aliquotaPisCofinsReal == 0)
            {
                return false;
            }

            return true;
        }
    }
}
