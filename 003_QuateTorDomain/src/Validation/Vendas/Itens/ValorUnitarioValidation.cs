/*
 * Accepts a unit price only when it is strictly above zero, so 0.00 fails.
 */
namespace QuateTor.Domain.Validation.Vendas.Itens
{
    public class ValorUnitarioValidation
    {
        public static bool ValorUnitarioValidar(decimal valorUnitario)
        {
            return valorUnitario > 0.00M;
        }
    }
}
