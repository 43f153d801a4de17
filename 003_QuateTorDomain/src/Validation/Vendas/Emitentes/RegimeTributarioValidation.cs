/*
 * Accepts the tax regime code only when it is 1 or 3. The value 2 and every other value fail.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class RegimeTributarioValidation
    {
        public static bool ValidarRegimeTributario(int regimeTributario)
        {
            switch (regimeTributario)
            {
                case 1:
                    return true;

                case 3:
                    return true;

                default:
                    return false;
            }
        }
    }
}
