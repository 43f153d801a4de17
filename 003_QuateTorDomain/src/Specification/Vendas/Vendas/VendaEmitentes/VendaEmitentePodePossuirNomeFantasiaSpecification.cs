/*
 * Makes the trade name optional: a null or empty NomeFantasia passes at once, while any other
 * value, including text of only whitespace, must pass NomeFantasiaValidation.ValidarNomeFantasia.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Vendas.VendaEmitentes
{
    public class VendaEmitentePodePossuirNomeFantasiaSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            if (string.IsNullOrEmpty(vendaEmitente.NomeFantasia)) return true;
            return NomeFantasiaValidation.ValidarNomeFantasia(vendaEmitente.NomeFantasia);
        }
    }
}
