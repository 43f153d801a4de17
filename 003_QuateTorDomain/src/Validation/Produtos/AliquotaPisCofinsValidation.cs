/*
 * Checks that a PIS/COFINS rate fits its CST code under the company's tax regime. It returns false
 * at the first rule broken and true otherwise. A missing code is rejected at once. The regime then
 * decides which codes are refused outright and which codes demand a zero or a nonzero rate. Codes
 * are compared as exact strings, so only the two-digit forms written below trigger a rule.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Validation.Produtos
{
    public class AliquotaPisCofinsValidation
    {
        public static bool AliquotaPisCofinsValidar(EnumRegimeTributario enumRegimeTributario, string cstPisCofins, decimal aliquotaPisCofins)
        {
            // A null or empty code fails here, before any Equals call, so the comparisons below
            // never run on null.
            if (string.IsNullOrEmpty(cstPisCofins))
            {
                return false;
            }

            // Only the two regimes below have rules. Any other enum value skips the switch and
            // reaches the final return true.
            switch (enumRegimeTributario)
            {
                // Under this regime, codes "01" to "09" fail whatever the rate. Codes "49" and
                // "99" pass only with a rate that is not above zero. Any other code, such as "70",
                // passes with any rate.
                case EnumRegimeTributario.SimplesNacional:
                    {
                        if (cstPisCofins.Equals("01"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("02"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("03"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("04"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("05"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("06"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("07"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("08"))
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("09"))
                        {
                            return false;
                        }
                        // For example, "49" with 0.00 passes and "49" with 1.65 fails.
                        if (cstPisCofins.Equals("49") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("99") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        return true;
                    }
                // Codes "01" to "03" need a rate other than zero. Codes "04" to "09", "49" and
                // "99" need a rate not above zero. For example, "01" passes with 1.65 and fails
                // with 0.00, while "06" passes with 0.00 and fails with 0.65.
                case EnumRegimeTributario.RegimeNormal:
                    {
                        if (cstPisCofins.Equals("01") && aliquotaPisCofins == 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("02") && aliquotaPisCofins == 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("03") && aliquotaPisCofins == 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("04") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("05") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("06") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("07") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("08") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("09") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("49") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        if (cstPisCofins.Equals("99") && aliquotaPisCofins > 0.00M)
                        {
                            return false;
                        }
                        return true;
                    }
            }
            // Reached only for regimes without a case above, which are accepted with no checks.
            return true;
        }
    }
}
