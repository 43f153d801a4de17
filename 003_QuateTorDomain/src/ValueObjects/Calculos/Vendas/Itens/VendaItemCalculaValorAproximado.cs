/*
 * Estimates the federal tax share of one item as ValorItem times the product NCM's
 * AliquotaNacionalFederal percentage; for example, 100 at 13.45 gives 13.45.
 */
using QuateTor.Domain.Entities.Vendas;
namespace QuateTor.Domain.ValueObjects.Calculos.Vendas.Itens
{
    public class VendaItemCalculaValorAproximado
    {
        public static decimal ObterValorAproximado(VendaItem vendaItem)
        {
            return vendaItem.ValorItem * (vendaItem.Produto.Ncm.AliquotaNacionalFederal / 100);
        }
    }
}
