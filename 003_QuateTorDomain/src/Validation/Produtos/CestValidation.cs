/*
 * Accepts a CEST code only when, after trimming, it passes the shared number check, is exactly
 * seven characters long and is not one of the blocked repeated or sequential patterns.
 */
using QuateTor.Domain.Validation.Numeros;

namespace QuateTor.Domain.Validation.Produtos
{
    public class CestValidation
    {
        public static bool CestValidar(string cest)
        {
            // Trimming first keeps surrounding spaces out of both later checks, so " 2801000 " is
            // judged as "2801000".
            cest = cest.Trim();
            if (!NumeroValidation.NumeroValidar(cest))
            {
                return false;
            }
            if (cest.Length != 7)
            {
                return false;
            }
            // Filler values such as "0000000" or "1234567" get past the length test but are
            // rejected here.
            switch (cest)
            {
                case "0000000":
                    return false;

                case "1234567":
                    return false;

                case "1111111":
                    return false;

                case "2222222":
                    return false;

                case "3333333":
                    return false;

                case "4444444":
                    return false;

                case "5555555":
                    return false;

                case "6666666":
                    return false;

                case "7777777":
                    return false;

                case "8888888":
                    return false;

                case "9999999":
                    return false;
            }
            return true;
        }
    }
}
