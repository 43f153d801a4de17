/*
 * Accepts a sale emitter when InscricaoEstadualValidation.ValidarInscricaoEstadual accepts its
 * InscricaoEstadual, which that validator does for any string that is neither null nor empty.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Documentos;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirIEValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return InscricaoEstadualValidation.ValidarInscricaoEstadual(vendaEmitente.InscricaoEstadual);
        }
    }
}
