/*
 * Accepts a sale emitter only when its RazaoSocial passes
 * RazaoSocialValidation.ValidarRazaoSocial, and leaves the whole decision to that validator.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    public class VendaEmitenteDevePossuirRazaoSocialValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return RazaoSocialValidation.ValidarRazaoSocial(vendaEmitente.RazaoSocial);
        }
    }
}
