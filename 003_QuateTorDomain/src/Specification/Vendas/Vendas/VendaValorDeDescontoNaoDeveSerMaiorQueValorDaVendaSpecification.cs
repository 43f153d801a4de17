/*
 * Requires the discount to stay strictly below the sum of the item values, except that a sale
 * whose items add up to zero always passes.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;

    public class VendaValorDeDescontoNaoDeveSerMaiorQueValorDaVendaSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda venda)
        {
            var somaItens = venda.ObterSomaDoValorItem();

            if (somaItens == 0)
                return true;

            // Equal values fail: with items adding up to 100, a discount of 100 is rejected and a
            // discount of 99.99 passes.
            return somaItens > venda.ValorDesconto;
        }
    }
}
