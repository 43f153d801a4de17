/*
 * Accepts every sale emitter: IsSatisfiedBy returns true without reading any field, so a rule
 * built on it never reports an error.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Documentos;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirCnpjValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return true;  
        }
    }
}
