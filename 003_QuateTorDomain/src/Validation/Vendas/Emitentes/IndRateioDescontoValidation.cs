/*
 * Accepts the discount apportionment flag only as exactly "S" or "N". Lowercase letters, other
 * text and null all fall to false.
 */
namespace QuateTor.Domain.Validation.Vendas.Emitentes
{
    public class IndRateioDescontoValidation
    {
        public static bool ValidarIndRateioDesconto(string indRateioDesconto)
        {
            switch (indRateioDesconto)
            {
                case "S":
                    return true;

                case "N":
                    return true;

                default:
                    return false;
            }
        }
    }
}
