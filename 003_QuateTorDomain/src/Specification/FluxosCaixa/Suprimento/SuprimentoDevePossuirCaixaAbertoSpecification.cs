/*
 * Specification on a FluxoCaixa that returns whatever IFluxoCaixaRepository.ExisteCaixaAberto
 * reports. The FluxoCaixa passed in is ignored, so two calls give different answers only if
 * repository state changes between them.
 */
using DomainValidation.Interfaces.Specification;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Interfaces.Repositories.Pdvs;

namespace QuateTor.Domain.Specification.FluxosCaixa.Suprimento
{
    public class SuprimentoDevePossuirCaixaAbertoSpecification : ISpecification<Entities.FluxosCaixa.FluxoCaixa>
    {
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public SuprimentoDevePossuirCaixaAbertoSpecification(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;
        }

        public bool IsSatisfiedBy(Entities.FluxosCaixa.FluxoCaixa fluxoCaixa)
        {
            return _fluxoCaixaRepository.ExisteCaixaAberto();
        }
    }
}
