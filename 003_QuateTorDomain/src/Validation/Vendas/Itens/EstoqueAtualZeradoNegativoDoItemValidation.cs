/*
 * Checks whether the item's current stock allows a sale, unless the company's blocking setting is
 * NaoBloquear, which always passes.
 */
using QuateTor.Domain.Enums;

namespace QuateTor.Domain.Validation.Vendas.Itens
{
    public class EstoqueAtualZeradoNegativoDoItemValidation
    {
        public static bool EstoqueAtualNegativoValidar(decimal estoqueAtual,
            EnumEmpresaBloqueioEstoqueNegativoVenda bloqueioEstoqueNegativoVenda = EnumEmpresaBloqueioEstoqueNegativoVenda.NaoBloquear,
            decimal quantidadeParaVender = 0.0001M)
        {
            if (bloqueioEstoqueNegativoVenda == EnumEmpresaBloqueioEstoqueNegativoVenda.NaoBloquear)
                return true;

            // With the default quantity of 0.0001, stock 0 fails and stock 0.5 passes; stock 3
            // against a quantity of 5 fails.
            return estoqueAtual > 0 && estoqueAtual >= quantidadeParaVender;
        }
    }
}
