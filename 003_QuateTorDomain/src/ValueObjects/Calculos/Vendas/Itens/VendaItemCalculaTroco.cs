/*
 * Computes change due as amount paid minus sale value, floored at zero, and returns zero when the
 * sale value is zero; for example, 50 paid on 42.30 gives 7.70.
 */
namespace QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens
{
    public class VendaItemCalculaTroco
    {
        public static decimal Calcular(decimal Valorvenda, decimal valorPago)
        {
            if (Valorvenda == 0 || Valorvenda == 0)
                return 0;

            var totalTroco = valorPago - Valorvenda;
            return totalTroco > 0 ? totalTroco : 0;
        }
    }
}
