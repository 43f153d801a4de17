/*
 * Requires a positive ICMS reduction percentage only under RegimeNormal with CST "20"; every other
 * regime or CST passes. Example: RegimeNormal, "20", 0 fails, while "00", 0 passes.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Validation.Produtos
{
    public class ReducaoIcmsPercentualValidation
    {
        public static bool ReducaoIcmsPercentualValidar(EnumRegimeTributario enumRegimeTributario, string cstIcms, decimal reducaoIcmsPercentual)
        {
            if (enumRegimeTributario != EnumRegimeTributario.RegimeNormal)
                return true;

            if (cstIcms != "20")
                return true;

            return enumRegimeTributario == EnumRegimeTributario.RegimeNormal && cstIcms.Equals("20") && reducaoIcmsPercentual > 0;
        }
    }
}
