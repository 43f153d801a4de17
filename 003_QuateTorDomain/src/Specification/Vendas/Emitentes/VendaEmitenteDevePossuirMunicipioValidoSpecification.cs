/*
 * Internal rule that accepts a sale emitter only when the Municipio of its Endereco passes
 * MunicipioValidation.ValidarMunicipio; a null Endereco throws instead of failing.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    internal class VendaEmitenteDevePossuirMunicipioValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return MunicipioValidation.ValidarMunicipio(vendaEmitente.Endereco.Municipio);
        }
    }
}
