/*
 * Formatting helpers that convert trimmed digit strings to numbers and print them with fixed
 * masks.
 */
using System;

namespace QuateTor.Domain.ValueObjects.Geral
{
    public static class TextoFormatacao
    {

        /// <summary>
        /// Extension method. Input of 11 characters formats as a CPF and 14 as a CNPJ. Any other
        /// length yields "".
        /// </summary>
        public static string CpfCnpjFormatacao(this string cpfCnpj)
        {
            cpfCnpj = cpfCnpj.Trim();
            if (string.IsNullOrEmpty(cpfCnpj))
            {
                return "";
            }

            switch (cpfCnpj.Length)
            {
                case 11:
                    // Leading zeros lost by ToInt64 come back through the mask: "01234567890"
                    // gives "012.345.678-90".
                    return string.Format(@"{0:000\.000\.000\-00}", Convert.ToInt64(cpfCnpj));
                case 14:
                    return string.Format(@"{0:00\.000\.000\/0000\-00}", Convert.ToInt64(cpfCnpj));
                default:
                    return "";
            }
        }

        public static string NcmFormatacao(string ncm)
        {
            ncm = ncm.Trim();
            if (string.IsNullOrEmpty(ncm))
            {
                return "";
            }

            // "12345678" gives "1234.56.78".
            return string.Format(@"{0:0000\.00\.00}", Convert.ToInt64(ncm));
        }

        public static string CestFormatacao(string ncm)
        {
            ncm = ncm.Trim();
            if (string.IsNullOrEmpty(ncm))
            {
                return "";
            }

            // "1234567" gives "12.345.67".
            return string.Format(@"{0:00\.000\.00}", Convert.ToInt64(ncm));
        }
    }
}
