/*
 * Accepts a sale only when its DataEmissao passes DataHoraValidation.DataHoraValidar; the
 * specification reads no other field.
 */
namespace QuateTor.Domain.Specification.Vendas.Vendas
{
    using DomainValidation.Interfaces.Specification;
    using Entities.Vendas;
    using Validation.Geral;

    public class VendaDevePossuirEmissaoDataHoraValidoSpecification : ISpecification<Venda>
    {
        public bool IsSatisfiedBy(Venda venda)
        {
            return DataHoraValidation.DataHoraValidar(venda.DataEmissao);
        }
    }
}
