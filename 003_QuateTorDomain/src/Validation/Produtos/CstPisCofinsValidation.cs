/*
 * Whitelist of eleven PIS/COFINS CST codes, matched as exact two-digit strings: 01 through 09, 49
 * and 99. Anything else, including null or "1", returns false.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class CstPisCofinsValidation
    {
        /// <summary>
        /// Only the listed codes, the ones the PIS and COFINS calculators handle, return true.
        /// </summary>
        public static bool CstPisCofinsValidar(string cstPisCofins)
        {
            switch (cstPisCofins)
            {
                case "01":
                    return true;
                case "02":
                    return true;
                // "03" is also the code AliquotaPisCofinsRealValidation singles out, requiring a
                // nonzero real rate outside Simples Nacional.
                case "03":
                    return true;
                case "04":
                    return true;
                case "05":
                    return true;
                case "06":
                    return true;
                case "07":
                    return true;
                case "08":
                    return true;
                case "09":
                    return true;
                case "49":
                    return true;
                case "99":
                    return true;
                default:
                    return false;
            }
        }
    }
}
