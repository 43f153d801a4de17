/*
 * Fails a sale that carries both a discount and a surcharge. Each total adds the item sums to the
 * sale-level value. For example, item discounts of 2.00 with a sale surcharge of 1.00 give false,
 * while 2.00 with no surcharge gives true.
 */
using QuateTor.Domain.Entities.Vendas;

namespace QuateTor.Domain.Validation.TransmissaoSAT.Vendas
{
    public class VendaAcresimoDescontoMutuamenteValidation
    {
        public static bool AcrescimoDescontoMutuamenteValidar(Venda venda)
        {
            var somaDescontoItem = venda.ObterSomaDosDescontosDosItens();
            var somaDesconto = somaDescontoItem + venda.ValorDesconto;
            var somaAcrescimoItem = venda.ObterSomaDosAcrescimosDosItens();
            var somaAcrescimo = somaAcrescimoItem + venda.ValorAcrescimo;
            if (somaAcrescimo > 0 && somaDesconto > 0)
            {
                return false;
            }
            return true;
        }
    }
}
