/*
 * Rejects a sale whose ValorDesconto is below zero; a discount of exactly zero passes.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;

    public class VendaValorDeDescontoNaoPodeSerNegativoSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda venda)
        {
            return venda.ValorDesconto >= 0;
        }
    }
}
