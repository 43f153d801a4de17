/*
 * Accepts a product origin only when it is one of the nine single-character strings "0" through
 * "8". "9", "08", " 0", null and any other value return false.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class OrigemValidation
    {
        public static bool OrigemValidar(string origem)
        {
            switch (origem)
            {
                case "0":
                    return true;
                case "1":
                    return true;
                case "2":
                    return true;
                case "3":
                    return true;
                case "4":
                    return true;
                case "5":
                    return true;
                case "6":
                    return true;
                case "7":
                    return true;
                case "8":
                    return true;
                default:
                    return false;
            }
        }
    }
}
