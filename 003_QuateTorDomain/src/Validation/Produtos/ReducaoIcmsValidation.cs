/*
 * Under RegimeNormal with CST "20", the reduction type must be Em or Para, and any other enum
 * value reaches the final false. Outside that case the method returns true at once.
 */
using QuateTor.Domain.Entities.Produtos;
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Validation.Produtos
{
    public class ReducaoIcmsValidation
    {
        public static bool ReducaoIcmsValidar(EnumRegimeTributario enumRegimeTributario, string cstIcms, EnumReducaoIcms enumReducaoIcms)
        {
            if (enumRegimeTributario == EnumRegimeTributario.RegimeNormal && cstIcms == "20")
            {
                if (enumReducaoIcms == EnumReducaoIcms.Em)
                    return true;
                if (enumReducaoIcms == EnumReducaoIcms.Para)
                    return true;
            }
            else
            {
                return true;
            }

            return false;
        }
    }
}
