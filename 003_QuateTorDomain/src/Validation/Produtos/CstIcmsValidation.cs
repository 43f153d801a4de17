/*
 * Accepts only the six listed ICMS CST codes by exact string match. The two-digit form matters, so
 * "0", " 00" and null all return false.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class CstIcmsValidation
    {
        public static bool CstIcmsValidar(string cstIcms)
        {
            switch (cstIcms)
            {
                case "00":
                    return true;
                case "20":
                    return true;
                case "40":
                    return true;
                case "41":
                    return true;
                case "60":
                    return true;
                case "90":
                    return true;
                default:
                    return false;
            }
        }
    }
}
