/*
 * Blocks a FluxoCaixa opening while IFluxoCaixaRepository.ExisteCaixaAberto reports true. The
 * repository is injected through the constructor.
 */
namespace QuateTor.Domain.Specification.FluxosCaixa.AbrirCaixa
{
    using DomainValidation.Interfaces.Specification;
    using Entities.FluxosCaixa;
    using Interfaces.Repositories.Pdvs;

    public class AbirCaixaNaoDevePossuirCaixaAbertoSpecification : ISpecification<FluxoCaixa>
    {
        private readonly IFluxoCaixaRepository _fluxoCaixaRepository;

        public AbirCaixaNaoDevePossuirCaixaAbertoSpecification(IFluxoCaixaRepository fluxoCaixaRepository)
        {
            _fluxoCaixaRepository = fluxoCaixaRepository;
        }

        public bool IsSatisfiedBy(FluxoCaixa fluxoCaixa)
        {
            // The FluxoCaixa argument is not read. The answer depends only on stored state at call
            // time, so the same entity can pass or fail depending on when this runs.
            return !_fluxoCaixaRepository.ExisteCaixaAberto();
        }
    }
}
