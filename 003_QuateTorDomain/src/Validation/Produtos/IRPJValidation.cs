/*
 * Accepts an IRPJ value only when it is 0, 1 or 2. Every other integer, including negatives,
 * fails.
 */
namespace QuateTor.Domain.Validation.Produtos
{
    public class IRPJValidation
    {
        public static bool IRPJValidar(int irpj)
        {
            switch (irpj)
            {
                case 0:
                    return true;

                case 1:
                    return true;

                case 2:
                    return true;

                default:
                    return false;
            }
        }
    }
}
