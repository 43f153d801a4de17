/*
 * Accepts the calculation rule only as exactly "A" or "T". Any other text, including lowercase or
 * null, returns false.
 */
namespace QuateTor.Domain.Validation.Vendas.Itens
{
    public class RegraCalculoValidation
    {
        public static bool RegraCalculoValidar(string regraCalculo)
        {
            switch (regraCalculo)
            {
                case "A":
                    return true;

                case "T":
                    return true;

                default:
                    return false;
            }
        }
    }
}
