/*
 * Accepts a quantity only when it is strictly greater than zero, so zero fails.
 */
namespace QuateTor.Domain.Validation.Vendas.Itens
{
    public class QuantidadeValidation
    {
        public static bool QuantidadeValidar(decimal quantidade)
        {
            return quantidade > 0;
        }
    }
}
