/*
 * Rejects a zero ICMS rate when the CST code is "00" or "20". Every other code passes, and so does
 * any nonzero rate.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class AliquotaIcmsValidation
    {
        public static bool AliquotaIcmsValidar(decimal aliquotaIcms, string cstIcms)
        {
            if (cstIcms.Equals("00") && aliquotaIcms == decimal.Zero)
            {
                return false;
            }
            if (cstIcms.Equals("20") && aliquotaIcms == decimal.Zero)
            {
                return false;
            }
            return true;
        }
    }
}
