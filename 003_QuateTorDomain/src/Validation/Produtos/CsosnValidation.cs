/*
 * Accepts only the five listed CSOSN codes by exact string match. Null, space-padded or unlisted
 * values such as "101" fall to the default and return false.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class CsosnValidation
    {
        public static bool CsosnValidar(string csosn)
        {
            switch (csosn)
            {
                case "102":
                    return true;
                case "300":
                    return true;
                case "400":
                    return true;
                case "500":
                    return true;
                case "900":
                    return true;
                default:
                    return false;
            }
        }
    }
}
