/*
 * Accepts a sale emitter only when the Logradouro of its Endereco passes
 * LogradouroValidation.ValidarLogradouro; a null Endereco throws instead of returning false.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirLogradouroValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return LogradouroValidation.ValidarLogradouro(vendaEmitente.Endereco.Logradouro);
        }
    }
}
