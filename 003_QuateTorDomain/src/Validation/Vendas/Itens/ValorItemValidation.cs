/*
 * Accepts an item value only when it is strictly above zero, so 0.00 fails.
 */
namespace QuateTor.Domain.Validation.Vendas.Itens
{
    public class ValorItemValidation
    {
        public static bool ValorItemValidar(decimal valorItem)
        {
            return valorItem > 0.00M;
        }
    }
}
