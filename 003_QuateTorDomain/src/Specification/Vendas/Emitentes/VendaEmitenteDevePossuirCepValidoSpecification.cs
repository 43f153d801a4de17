/*
 * Accepts a sale emitter only when the Cep of its Endereco passes CepValidation.CepValidar; a null
 * Endereco throws instead of returning false.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirCepValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return CepValidation.CepValidar(vendaEmitente.Endereco.Cep);
        }
    }
}
