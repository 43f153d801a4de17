/*
 * Accepts a sale emitter only when the Bairro of its Endereco passes
 * BairroValidation.BairroValidar; Endereco is read directly, so a null address throws instead of
 * failing the rule.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirBairroValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return BairroValidation.BairroValidar(vendaEmitente.Endereco.Bairro);
        }
    }
}
