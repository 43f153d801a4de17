/*
 * Internal rule that turns the emitter's IndicadorRateio into text with ToString and accepts the
 * emitter only when IndRateioDescontoValidation.ValidarIndRateioDesconto accepts that text.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.Vendas;
using QuateTor.Domain.Validation.Vendas.Emitentes;

namespace QuateTor.Domain.Specification.Vendas.Emitentes
{
    internal class VendaEmitenteDevePossuirIdendRateioDescontoValidoSpecification : ISpecification<VendaEmitente>
    {
        public bool IsSatisfiedBy(VendaEmitente vendaEmitente)
        {
            return IndRateioDescontoValidation.ValidarIndRateioDesconto(vendaEmitente.IndicadorRateio.ToString());
        }
    }
}
